/*
 * Supplies System.Text.Json contract metadata for PresetFavorite, PresetFavoriteList and
 * PresetInfo, as one part of a partial JsonSerializerContext. Each public property fetches its
 * JsonTypeInfo through Options.GetTypeInfo once and keeps it. Each Create_ method builds an object
 * contract from a parameterless constructor plus a property initializer, unless the
 * runtime-converter helper supplies the info first, and on both paths sets this context as the
 * originating resolver. The property initializers map CLR properties to camel-case JSON names with
 * static getter and setter lambdas, and the favorite condition enum goes through a custom
 * converter. PresetFavoriteList also has a direct writer that emits its six fields without walking
 * the property metadata.
 */
#pragma warning disable CS0162 // Disable unreachable code warnings for CanUseSerializer == false cases
#pragma warning disable CS0219 // Disable unused variable warnings for _defaultIgnoreCondition
#pragma warning disable IL2026 // '{member}' has a DynamicallyAccessedMembersAttribute on its type parameter '{param}' but is being instantiated with a Type
#pragma warning disable IL2057 // Unrecognized value passed to the parameter 'typeName' of method 'System.Type.GetType(String)'
#pragma warning disable IL2067 // Target parameter '{param}' does not satisfy 'DynamicallyAccessedMembersAttribute' in '{method}'.
#pragma warning disable IL2070 // 'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.
#pragma warning disable IL3053 // {0}.{1} {2} is experimental.
#pragma warning disable SYSLIB1223 // Disable obsolete warnings
#pragma warning disable SYSLIB0020 // JsonConverterFactory.CreateConverter(Type,JsonSerializerOptions) is obsolete

#nullable disable annotations // Nullable annotations in current file or project scope (e.g. '#nullable restore' or '<Nullable>enable</Nullable>').

using CutSettingTool.JsonAccess.Converter;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// Provides configured instances of <see cref="JsonSerializerOptions" /> and <see cref="JsonTypeInfo" /> representing the properties being serialized and deserialized.
    /// </summary>
    internal partial class PresetInformationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<PresetFavorite> PresetFavorite
        {
            // On first read this asks the options for the PresetFavorite contract and stores it
            // with ??=, so later reads return the same instance without another lookup. The cast
            // succeeds only if the options resolve PresetFavorite to a
            // JsonTypeInfo<PresetFavorite>.
            get => _PresetFavorite ??= (JsonTypeInfo<PresetFavorite>)Options.GetTypeInfo(typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite));
        }

        /// <summary>
        /// Builds the PresetFavorite contract for the given options: either the info from the
        /// runtime-converter helper, or an object contract whose property list comes from
        /// PresetFavoritePropInit.
        /// </summary>
        private JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.PresetFavorite> Create_PresetFavorite(JsonSerializerOptions options)
        {
            // When the helper returns true it has already filled jsonTypeInfo, so the whole object
            // description below is skipped. Both branches then reach the resolver assignment at
            // the end.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::CutSettingTool.JsonAccess.Data.PresetFavorite>(options, out JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.PresetFavorite> jsonTypeInfo))
            {
                // Deserialization creates the object through the parameterless constructor and
                // then assigns each property through its setter, because no
                // parameterized-constructor creator or constructor parameter metadata is given.
                JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.PresetFavorite> objectInfo = new JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.PresetFavorite>
                {
                    ObjectCreator = () => new global::CutSettingTool.JsonAccess.Data.PresetFavorite(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PresetFavoritePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling sets no type-level override, so the number handling from
                // the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the resolver that produced the info. This runs for both the
            // helper result and the freshly built contract.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

		/// <summary>
		/// Returns exactly three entries in fixed slots: 0 is IsFavoriteSetting, 1 is
		/// FavoriteConditionSelect and 2 is FavoriteList. Adding a property means enlarging the
		/// array and adding a block with the next index.
		/// </summary>
		private static JsonPropertyInfo[] PresetFavoritePropInit(JsonSerializerOptions options)
        {
            // The array size must equal the number of blocks below. A larger size would leave null
            // slots, and a smaller one throws IndexOutOfRangeException.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            {
                // Each block is scoped so it can reuse the name info. The static getter and setter
                // cast the boxed object to PresetFavorite and touch the property directly, without
                // reflection at read or write time.
                var info = new JsonPropertyInfoValues<bool>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavorite)obj).IsFavoriteSetting,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavorite)obj).IsFavoriteSetting = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsFavoriteSetting",
                    JsonPropertyName = "isFavoriteSetting",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite).GetProperty("IsFavoriteSetting", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                // The JSON name differs from the CLR name only in the first letter. For example,
                // IsFavoriteSetting is written as "isFavoriteSetting", and an incoming
                // "IsFavoriteSetting" matches only if the options make name matching
                // case-insensitive.
                properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
            }
            {
                // The enum value is handled by a ConditionSelectTypeJsonConverter instance passed
                // through ExpandConverter with the options and a true flag. The result is cast to
                // JsonConverter<ConditionSelectType>, so this property's JSON form comes from that
                // converter rather than the options' default for the type. A converter of another
                // type would make the cast throw InvalidCastException while the metadata is built.
                var info = new JsonPropertyInfoValues<global::CutSettingTool.Common.ConditionSelectType>
                {
                    // Because IgnoreCondition is null here, as it is for every property in this
                    // file, the options' default ignore condition decides whether default or null
                    // values are skipped.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite),
                    Converter = (JsonConverter<global::CutSettingTool.Common.ConditionSelectType>)ExpandConverter(typeof(global::CutSettingTool.Common.ConditionSelectType), new global::CutSettingTool.JsonAccess.Converter.ConditionSelectTypeJsonConverter(), options, true),
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavorite)obj).FavoriteConditionSelect,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavorite)obj).FavoriteConditionSelect = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "FavoriteConditionSelect",
                    JsonPropertyName = "favoriteConditionSelect",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite).GetProperty("FavoriteConditionSelect", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::CutSettingTool.Common.ConditionSelectType), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                // Slot 1 is the enum property. The slot index follows the order of the blocks,
                // which is the serialization order.
                properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info);
            }
            {
                // The list has no converter of its own, so the list and its PresetFavoriteList
                // elements use whatever contracts the options resolve for those types. A null list
                // is written as JSON null unless the options' ignore condition skips it.
                var info = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList>>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavorite)obj).FavoriteList,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavorite)obj).FavoriteList = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "FavoriteList",
                    JsonPropertyName = "favoriteList",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavorite).GetProperty("FavoriteList", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                // Slot 2, the last of the three.
                properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info);
            }

            return properties;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<PresetFavoriteList> PresetFavoriteList
        {
            // Same cached lookup as the PresetFavorite property, applied to PresetFavoriteList.
            get => _PresetFavoriteList ??= (JsonTypeInfo<PresetFavoriteList>)Options.GetTypeInfo(typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList));
        }

        /// <summary>
        /// Builds the PresetFavoriteList contract in the same way as the PresetFavorite one, but
        /// also attaches a direct writer.
        /// </summary>
        private JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList> Create_PresetFavoriteList(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList>(options, out JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList> jsonTypeInfo))
            {
                // Unlike the other two contracts, this one names
                // PresetFavoriteListSerializeHandler as SerializeHandler. When the serializer
                // takes that path, writing does not read the property entries, so any change to
                // names, order or included fields must be made in both PresetFavoriteListPropInit
                // and the handler.
                JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList> objectInfo = new JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.PresetFavoriteList>
                {
                    // A parameterless constructor is required here, since deserialization always
                    // goes through it and then uses the setters.
                    ObjectCreator = () => new global::CutSettingTool.JsonAccess.Data.PresetFavoriteList(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PresetFavoriteListPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PresetFavoriteListSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Like Create_PresetFavorite, this marks this context as the resolver on both the
            // helper path and the built path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

		/// <summary>
		/// Returns six entries: LayerId, LayerName, FillColor, StrokeColor, Tool and Condition, in
		/// slots 0 to 5. The four string properties are marked non-nullable, and the two ColorInfo
		/// properties are not.
		/// </summary>
		private static JsonPropertyInfo[] PresetFavoriteListPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[6];

            {
                var info = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).LayerId,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).LayerId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "LayerId",
                    JsonPropertyName = "layerId",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetProperty("LayerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                // The entry must exist before its flags can be set, so the nullability settings
                // come after CreatePropertyInfo.
                properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
                // Marking get and set as non-nullable matters only when the options respect
                // nullable annotations. In that case, writing a null LayerId or reading JSON null
                // into it raises a JsonException. Without that option, these flags do not change
                // behavior.
                properties[0].IsGetNullable = false;
                properties[0].IsSetNullable = false;
            }
            {
                var info = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).LayerName,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).LayerName = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "LayerName",
                    JsonPropertyName = "layerName",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetProperty("LayerName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info);
                // LayerName follows the same non-null rule as LayerId: null is rejected only if
                // the options respect nullable annotations.
                properties[1].IsGetNullable = false;
                properties[1].IsSetNullable = false;
            }
            {
                // FillColor leaves the nullability flags untouched, so a null color is accepted on
                // read and write under any options.
                var info = new JsonPropertyInfoValues<global::CutSettingTool.JsonAccess.Data.ColorInfo>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).FillColor,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).FillColor = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "FillColor",
                    JsonPropertyName = "fillColor",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetProperty("FillColor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::CutSettingTool.JsonAccess.Data.ColorInfo), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                // Slot 2 is FillColor. The direct writer emits it third as well, matching this
                // slot order.
                properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info);
            }
            {
                // StrokeColor uses the same ColorInfo contract from the options as FillColor, with
                // no converter of its own.
                var info = new JsonPropertyInfoValues<global::CutSettingTool.JsonAccess.Data.ColorInfo>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).StrokeColor,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).StrokeColor = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "StrokeColor",
                    JsonPropertyName = "strokeColor",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetProperty("StrokeColor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::CutSettingTool.JsonAccess.Data.ColorInfo), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                // Slot 3 is StrokeColor, which also stays nullable.
                properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info);
            }
            {
                var info = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).Tool,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).Tool = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Tool",
                    JsonPropertyName = "tool",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetProperty("Tool", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info);
                // Tool is non-nullable like the other string properties, under the same condition.
                properties[4].IsGetNullable = false;
                properties[4].IsSetNullable = false;
            }
            {
                var info = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList),
                    Converter = null,
                    Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).Condition,
                    Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.PresetFavoriteList)obj).Condition = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Condition",
                    JsonPropertyName = "condition",
                    AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.PresetFavoriteList).GetProperty("Condition", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                };

                properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info);
                // Condition fills the last slot, index 5. The array size of six must match this.
                properties[5].IsGetNullable = false;
                properties[5].IsSetNullable = false;
            }

            // Returns the filled array in the order LayerId, LayerName, FillColor, StrokeColor,
            // Tool, Condition, which is also the order the direct writer uses.
            return properties;
        }

        /// <summary>
        /// Writes one PresetFavoriteList as a JSON object in the same field order as the property
        /// slots, using the PropName_ encoded names. It calls ColorInfoSerializeHandler for the two
        /// nested colors.
        /// </summary>
        private void PresetFavoriteListSerializeHandler(Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.PresetFavoriteList value)
        {
            // A null list item becomes the JSON literal null, and nothing else is written for it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every call to WriteStartObject needs a matching WriteEndObject at the end. Returning
            // early between the two would leave the writer inside an unfinished object.
            writer.WriteStartObject();

            // Utf8JsonWriter.WriteString writes a null string as the JSON null literal. For
            // example, a null LayerId produces "layerId":null instead of skipping the property.
            writer.WriteString(PropName_layerId, value.LayerId);
            writer.WriteString(PropName_layerName, value.LayerName);

            // The property name has to be written first, because the writer then expects exactly
            // one value. The nested handler supplies that value for FillColor.
            writer.WritePropertyName(PropName_fillColor);
            ColorInfoSerializeHandler(writer, value.FillColor);

            // StrokeColor follows the same name-then-value sequence, again through
            // ColorInfoSerializeHandler.
            writer.WritePropertyName(PropName_strokeColor);
            ColorInfoSerializeHandler(writer, value.StrokeColor);

            // Tool and Condition close out the six fields in the same order as slots 4 and 5 of
            // the property list.
            writer.WriteString(PropName_tool, value.Tool);
            writer.WriteString(PropName_condition, value.Condition);

            // Closes the object opened above, so the writer returns to the enclosing context, such
            // as a list, for the next element.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<PresetInfo> PresetInfo
        {
            // Cached lookup of the PresetInfo contract, with the same first-read behavior and cast
            // requirement as the other two properties.
            get => _PresetInfo ??= (JsonTypeInfo<PresetInfo>)Options.GetTypeInfo(typeof(global::CutSettingTool.JsonAccess.Data.PresetInfo));
        }

        /// <summary>
        /// Builds the PresetInfo contract in the same way as Create_PresetFavorite, using
        /// PresetInfoPropInit for its properties.
        /// </summary>
        private JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.PresetInfo> Create_PresetInfo(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::CutSettingTool.JsonAccess.Data.PresetInfo>(options, out JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.PresetInfo> jsonTypeInfo))
            {
                // SerializeHandler is null for PresetInfo, so writing walks the entries returned
                // by PresetInfoPropInit. Deserialization goes through the parameterless
                // constructor and the setters.
                JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.PresetInfo> objectInfo = new JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.PresetInfo>
                {
                    ObjectCreator = () => new global::CutSettingTool.JsonAccess.Data.PresetInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PresetInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::CutSettingTool.JsonAccess.Data.PresetInfo).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // No type-level number handling is set, so the options' setting applies to numeric
                // members of PresetInfo.
                jsonTypeInfo.NumberHandling = null;
            }

            // The originating resolver is set here too, so all three contracts are tied to this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
