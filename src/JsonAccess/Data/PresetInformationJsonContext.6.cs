/*
 * Describes to System.Text.Json, member by member, how PlotCutCondition and PlotEdge objects are
 * read from and written to JSON. PlotCutConditionPropInit turns fifteen property descriptions into
 * JsonPropertyInfo entries through JsonMetadataServices.CreatePropertyInfo. Each description
 * carries a typed getter and setter, a camelCase JSON name and, for the two enum members, a custom
 * converter. Create_PlotEdge builds the object contract for PlotEdge unless the options already
 * supply a converter for that type. The PlotEdge property caches whatever the options resolve for
 * PlotEdge in the _PlotEdge field. Every call passes along the options instance it was given, so
 * the converters and property entries are bound to it.
 */
using System;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    internal partial class PresetInformationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// The order of the returned array sets the order in which PlotCutCondition properties are
        /// written to JSON. Reading matches entries by JSON name, so reordering entries changes
        /// output order but not what can be read.
        /// </summary>
        private static JsonPropertyInfo[] PlotCutConditionPropInit(JsonSerializerOptions options)
        {
            // Fifteen slots, filled at indices 0 through 14 below. A PlotCutCondition property
            // that gets no entry here is neither written nor read.
            var props = new JsonPropertyInfo[15];
            // CutConditionType is read and written through CutConditionSetTypeJsonConverter
            // instead of the options' default enum handling. The new converter instance goes
            // through ExpandConverter with the options and is then cast to the typed converter
            // this property needs. AttributeProviderFactory finds the CLR property by name and
            // return type through reflection, and it is used when the property's attributes are
            // requested.
            var info0 = new JsonPropertyInfoValues<CutConditionSetType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = (JsonConverter<CutConditionSetType>)ExpandConverter(typeof(CutConditionSetType), new CutConditionSetTypeJsonConverter(), options, isElementType: true),
                Getter = static obj => ((PlotCutCondition)obj).CutConditionType,
                Setter = static (obj, value) => ((PlotCutCondition)obj).CutConditionType = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CutConditionType",
                JsonPropertyName = "cutConditionType",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("CutConditionType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(global::CutSettingTool.Common.CutConditionSetType), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The getter and setter lambdas receive the instance as a plain object and cast it to
            // PlotCutCondition. DeclaringType has to match that cast, or accessing the property
            // throws InvalidCastException.
            props[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Plain strings carry no converter, so the options' own string handling applies. As in
            // every entry here, the JSON name differs from the CLR name only by its lowercase
            // first letter, for example CutConditionName becomes cutConditionName.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).CutConditionName,
                Setter = static (obj, value) => ((PlotCutCondition)obj).CutConditionName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CutConditionName",
                JsonPropertyName = "cutConditionName",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("CutConditionName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marks CutConditionName as not nullable for both writing and reading. When the
            // options respect nullable annotations, writing a null value or reading a JSON null
            // into it raises a JsonException. Otherwise these flags change nothing and null passes
            // through.
            props[1].IsGetNullable = false;
            props[1].IsSetNullable = false;
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).CutConditionTool,
                Setter = static (obj, value) => ((PlotCutCondition)obj).CutConditionTool = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CutConditionTool",
                JsonPropertyName = "cutConditionTool",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("CutConditionTool", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Same non-nullable marking as CutConditionName, here for CutConditionTool.
            props[2].IsGetNullable = false;
            props[2].IsSetNullable = false;
            // Doubles use the default number handling, and a null NumberHandling leaves the
            // options' setting in force. Under the default strict handling, 1.5 is accepted, while
            // a quoted "1.5" or a NaN literal is rejected with a JsonException.
            var info3 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).CutConditionSpeed,
                Setter = static (obj, value) => ((PlotCutCondition)obj).CutConditionSpeed = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CutConditionSpeed",
                JsonPropertyName = "cutConditionSpeed",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("CutConditionSpeed", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            // CutConditionPress follows the same double pattern as CutConditionSpeed, with no
            // converter and the options' number handling.
            var info4 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).CutConditionPress,
                Setter = static (obj, value) => ((PlotCutCondition)obj).CutConditionPress = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CutConditionPress",
                JsonPropertyName = "cutConditionPress",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("CutConditionPress", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            var info5 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).CutConditionOffset,
                Setter = static (obj, value) => ((PlotCutCondition)obj).CutConditionOffset = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CutConditionOffset",
                JsonPropertyName = "cutConditionOffset",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("CutConditionOffset", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            // LaserSpeed, LaserPower and LaserFreq below follow the same double pattern as the cut
            // condition speed, press and offset values.
            var info6 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).LaserSpeed,
                Setter = static (obj, value) => ((PlotCutCondition)obj).LaserSpeed = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LaserSpeed",
                JsonPropertyName = "laserSpeed",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("LaserSpeed", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
            var info7 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).LaserPower,
                Setter = static (obj, value) => ((PlotCutCondition)obj).LaserPower = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LaserPower",
                JsonPropertyName = "laserPower",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("LaserPower", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            var info8 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).LaserFreq,
                Setter = static (obj, value) => ((PlotCutCondition)obj).LaserFreq = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LaserFreq",
                JsonPropertyName = "laserFreq",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("LaserFreq", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);
            // LaserDpi is held as a string, not a number. A JSON number in that position, such as
            // 300, fails to read, so the value has to appear as the quoted string "300".
            var info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).LaserDpi,
                Setter = static (obj, value) => ((PlotCutCondition)obj).LaserDpi = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LaserDpi",
                JsonPropertyName = "laserDpi",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("LaserDpi", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            // Same non-nullable marking as the other string members, applied to LaserDpi.
            props[9].IsGetNullable = false;
            props[9].IsSetNullable = false;
            // The IsSet flags are plain bools that map directly to JSON true and false. When a
            // flag is missing from the input, its setter is never called, so the new
            // PlotCutCondition keeps whatever value its constructor gave it.
            var info10 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).IsSetSpeed,
                Setter = static (obj, value) => ((PlotCutCondition)obj).IsSetSpeed = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSetSpeed",
                JsonPropertyName = "isSetSpeed",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("IsSetSpeed", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // IsSetPress shares the bool mapping described for IsSetSpeed.
            props[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);
            var info11 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).IsSetPress,
                Setter = static (obj, value) => ((PlotCutCondition)obj).IsSetPress = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSetPress",
                JsonPropertyName = "isSetPress",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("IsSetPress", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);
            var info12 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).IsSetOffset,
                Setter = static (obj, value) => ((PlotCutCondition)obj).IsSetOffset = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSetOffset",
                JsonPropertyName = "isSetOffset",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("IsSetOffset", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[12] = JsonMetadataServices.CreatePropertyInfo(options, info12);
            // IdCutOutputFormat goes through IdCutOutputFormatJsonConverter the same way
            // CutConditionType does. Its JSON form is therefore whatever that converter reads and
            // writes, not the options' enum setting.
            var info13 = new JsonPropertyInfoValues<IdCutOutputFormat>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = (JsonConverter<IdCutOutputFormat>)ExpandConverter(typeof(IdCutOutputFormat), new IdCutOutputFormatJsonConverter(), options, isElementType: true),
                Getter = static obj => ((PlotCutCondition)obj).IdCutOutputFormat,
                Setter = static (obj, value) => ((PlotCutCondition)obj).IdCutOutputFormat = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IdCutOutputFormat",
                JsonPropertyName = "idCutOutputFormat",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("IdCutOutputFormat", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(global::CutSettingTool.Common.IdCutOutputFormat), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[13] = JsonMetadataServices.CreatePropertyInfo(options, info13);
            // IdCutHotFolder is the fourth string member and, like the others, takes no converter.
            var info14 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PlotCutCondition),
                Converter = null,
                Getter = static obj => ((PlotCutCondition)obj).IdCutHotFolder,
                Setter = static (obj, value) => ((PlotCutCondition)obj).IdCutHotFolder = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IdCutHotFolder",
                JsonPropertyName = "idCutHotFolder",
                AttributeProviderFactory = static () => typeof(PlotCutCondition).GetProperty("IdCutHotFolder", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            props[14] = JsonMetadataServices.CreatePropertyInfo(options, info14);
            // Non-nullable marking for IdCutHotFolder, matching the other three string members.
            props[14].IsGetNullable = false;
            props[14].IsSetNullable = false;
            // Each call builds a new array and new converter instances. Nothing is shared between
            // calls except the options object.
            return props;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<PlotEdge> PlotEdge => _PlotEdge
            ??= (JsonTypeInfo<PlotEdge>)Options.GetTypeInfo(typeof(PlotEdge));

        /// <summary>
        /// Either reuses a converter registered in the options for PlotEdge, or describes PlotEdge
        /// as an object with a parameterless constructor and settable properties. Both paths end
        /// with the same resolver stamp.
        /// </summary>
        private JsonTypeInfo<PlotEdge> Create_PlotEdge(JsonSerializerOptions options)
        {
            // If the options hold a converter that handles PlotEdge, the Try method returns type
            // info built around it and the whole block is skipped. In that case the property list
            // below is not used for PlotEdge.
            if (!TryGetTypeInfoForRuntimeCustomConverter<PlotEdge>(options, out JsonTypeInfo<PlotEdge> jsonTypeInfo))
            {
                // PlotEdge is created through its parameterless constructor and then filled
                // property by property. With no parameterized-constructor creator, all state has
                // to come from settable properties. PropertyMetadataInitializer is a delegate that
                // ignores its argument and captures options, so PlotEdgePropInit is not called at
                // this point. A null SerializeHandler means writing goes through this metadata,
                // not through a dedicated write routine.
                var objectInfo = new JsonObjectInfoValues<PlotEdge>
                {
                    ObjectCreator = static () => new PlotEdge(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PlotEdgePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(PlotEdge).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };
                // CreateObjectInfo assembles the typed PlotEdge contract from the values above,
                // bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PlotEdge>(options, objectInfo);
                // Clears any type-level number handling, so the options' setting and any
                // per-property handling decide how numbers are read and written.
                jsonTypeInfo.NumberHandling = default;
            }
            // Runs in both branches and records this context as the resolver that produced the
            // metadata, including when a runtime converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            // The caller receives either the converter-backed info or the freshly built object
            // info, both marked with this context as their origin.
            return jsonTypeInfo;
        }
    }
}
