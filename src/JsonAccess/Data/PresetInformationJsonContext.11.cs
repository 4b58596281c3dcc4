/*
 * Describes how Tombo objects map to JSON for System.Text.Json's metadata-based serialization, and
 * exposes cached type info for List<double>. TomboPropInit turns the serializer options into an
 * ordered array of property descriptors, one for each serialized Tombo property. Each descriptor
 * pairs a getter and setter delegate with a camelCase JSON name and, for enum-typed properties, a
 * custom converter. Before the array is returned, one string entry is marked non-nullable by its
 * position, so that index must stay in step with the array order. ListDouble resolves its type
 * info through Options on first access and keeps it in a field for later reads.
 */
#nullable disable annotations
#nullable enable warnings

namespace CutSettingTool.JsonAccess.Data
{
    internal partial class PresetInformationJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Every CreatePropertyInfo call below receives the same options instance, so settings such
        /// as naming, number handling and default converters come from it. Each call returns a new
        /// array of 17 descriptors, and nothing here caches it. All entries are built eagerly,
        /// including a fresh converter instance for each enum property.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TomboPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array keeps the order of the entries as written here, and that is the order the
            // properties are written in when serializing. The nullability step at the end
            // addresses an entry by position, so inserting or removing an entry before
            // TomboLayerName shifts that index.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[]
            {
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsTomboMode is a bool with a null Converter, so the options' built-in bool
                    // handling maps JSON true and false directly. The getter and setter cast the
                    // boxed object to Tombo and throw InvalidCastException if handed another type.
                    // The reflection lookup in AttributeProviderFactory runs only when attributes
                    // are asked for.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsTomboMode,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsTomboMode = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsTomboMode",
                    JsonPropertyName = "isTomboMode",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsTomboMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.TomboDetectionType>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.TomboDetectionType>
                {
                    // TomboDetectionType passes through ExpandConverter with the options and true,
                    // and the result is used instead of the options' default enum handling. That
                    // result is cast to JsonConverter<TomboDetectionType>. If it were a converter
                    // for another type, the cast would throw while this array is being built,
                    // before any JSON is read.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.TomboDetectionType>)ExpandConverter(typeof(global::CutSettingTool.Common.TomboDetectionType), new global::CutSettingTool.JsonAccess.Converter.TomboDetectionTypeJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TomboDetectionType,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboDetectionType = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboDetectionType",
                    JsonPropertyName = "tomboDetectionType",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboDetectionType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.TomboDetectionType), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    // TomboLayerName sits at index 2 and is the only string entry. The getter's !
                    // only silences a compiler warning and does no runtime check, so a null name
                    // is still read out as null. What the serializer then does with it depends on
                    // the nullability flags set after the array is built.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).TomboLayerName!,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboLayerName = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboLayerName",
                    JsonPropertyName = "tomboLayerName",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboLayerName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsTomboSizeAdjust is a plain bool stored under the key isTomboSizeAdjust. If
                    // the C# property is renamed, PropertyName and the GetProperty string must
                    // change together, or Type.GetProperty returns null and the attribute lookup
                    // finds nothing.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsTomboSizeAdjust,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsTomboSizeAdjust = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsTomboSizeAdjust",
                    JsonPropertyName = "isTomboSizeAdjust",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsTomboSizeAdjust", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsPatternTombo is a bool with no ignore condition, so it is written even
                    // when false and read whenever its key is present. If the key is missing from
                    // the JSON, the Tombo keeps whatever value it had after construction.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsPatternTombo,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsPatternTombo = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsPatternTombo",
                    JsonPropertyName = "isPatternTombo",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsPatternTombo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.TomboRepeatType>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.TomboRepeatType>
                {
                    // TomboRepeatType follows the same converter pattern as TomboDetectionType,
                    // using TomboRepeatTypeJsonConverter. The JSON form of this value is decided
                    // by that converter, not by the options' default enum handling.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.TomboRepeatType>)ExpandConverter(typeof(global::CutSettingTool.Common.TomboRepeatType), new global::CutSettingTool.JsonAccess.Converter.TomboRepeatTypeJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TomboRepeatType,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboRepeatType = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboRepeatType",
                    JsonPropertyName = "tomboRepeatType",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboRepeatType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.TomboRepeatType), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.TomboSearchPos>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.TomboSearchPos>
                {
                    // TomboFirstSearchPos is the first of three properties of type TomboSearchPos.
                    // Each of the three builds its own TomboSearchPosJsonConverter instance, so
                    // they share one JSON format but no converter object.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.TomboSearchPos>)ExpandConverter(typeof(global::CutSettingTool.Common.TomboSearchPos), new global::CutSettingTool.JsonAccess.Converter.TomboSearchPosJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TomboFirstSearchPos,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboFirstSearchPos = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboFirstSearchPos",
                    JsonPropertyName = "tomboFirstSearchPos",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboFirstSearchPos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.TomboSearchPos), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.TomboSearchPos>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.TomboSearchPos>
                {
                    // TomboContSearchPos matches the previous entry except for its accessor target
                    // and its names. A change to the TomboSearchPosJsonConverter class therefore
                    // affects all three search-position keys at once.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.TomboSearchPos>)ExpandConverter(typeof(global::CutSettingTool.Common.TomboSearchPos), new global::CutSettingTool.JsonAccess.Converter.TomboSearchPosJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TomboContSearchPos,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboContSearchPos = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboContSearchPos",
                    JsonPropertyName = "tomboContSearchPos",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboContSearchPos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.TomboSearchPos), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.TomboSearchPos>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.TomboSearchPos>
                {
                    // TeachingSearchPos is the third TomboSearchPos property, under the key
                    // teachingSearchPos. For example, a document holding tomboFirstSearchPos,
                    // tomboContSearchPos and teachingSearchPos fills the three Tombo properties
                    // independently, through three setters and three converter instances.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.TomboSearchPos>)ExpandConverter(typeof(global::CutSettingTool.Common.TomboSearchPos), new global::CutSettingTool.JsonAccess.Converter.TomboSearchPosJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TeachingSearchPos,
                    Setter = static (obj, value) => ((global::Tombo)obj).TeachingSearchPos = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TeachingSearchPos",
                    JsonPropertyName = "teachingSearchPos",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TeachingSearchPos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.TomboSearchPos), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsReverseCut is a bool with built-in handling. Nothing here links it to
                    // ReverseCutMethod, so both values are stored whatever the other one holds.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsReverseCut,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsReverseCut = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsReverseCut",
                    JsonPropertyName = "isReverseCut",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsReverseCut", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.ReverseCutMethod>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.ReverseCutMethod>
                {
                    // ReverseCutMethod is handled by ReverseCutMethodJsonConverter, expanded and
                    // cast the same way as the other enum converters. An unexpected type from
                    // ExpandConverter fails at the cast when this array is built.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.ReverseCutMethod>)ExpandConverter(typeof(global::CutSettingTool.Common.ReverseCutMethod), new global::CutSettingTool.JsonAccess.Converter.ReverseCutMethodJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).ReverseCutMethod,
                    Setter = static (obj, value) => ((global::Tombo)obj).ReverseCutMethod = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ReverseCutMethod",
                    JsonPropertyName = "reverseCutMethod",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("ReverseCutMethod", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.ReverseCutMethod), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsMultiCopyReverseCut is a bool under the key isMultiCopyReverseCut.
                    // HasJsonInclude and IsExtensionData are both false, so it is an ordinary
                    // public property and not a catch-all for unknown keys.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsMultiCopyReverseCut,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsMultiCopyReverseCut = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsMultiCopyReverseCut",
                    JsonPropertyName = "isMultiCopyReverseCut",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsMultiCopyReverseCut", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsTomboEdgeMode is a bool that, like IsReverseCut, is serialized
                    // independently of the two edge enums that follow it.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsTomboEdgeMode,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsTomboEdgeMode = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsTomboEdgeMode",
                    JsonPropertyName = "isTomboEdgeMode",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsTomboEdgeMode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.EdgeCornerType>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.EdgeCornerType>
                {
                    // TomboEdgeCornerType has the enum type EdgeCornerType and is handled by
                    // EdgeCornerTypeJsonConverter. Its JSON key keeps the Tombo prefix of the
                    // property name, unlike the enum type's name.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.EdgeCornerType>)ExpandConverter(typeof(global::CutSettingTool.Common.EdgeCornerType), new global::CutSettingTool.JsonAccess.Converter.EdgeCornerTypeJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TomboEdgeCornerType,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboEdgeCornerType = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboEdgeCornerType",
                    JsonPropertyName = "tomboEdgeCornerType",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboEdgeCornerType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.EdgeCornerType), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.EdgeProcType>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.EdgeProcType>
                {
                    // TomboEdgeProcType has the enum type EdgeProcType and uses
                    // EdgeProcTypeJsonConverter, built the same way as the corner type above.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.EdgeProcType>)ExpandConverter(typeof(global::CutSettingTool.Common.EdgeProcType), new global::CutSettingTool.JsonAccess.Converter.EdgeProcTypeJsonConverter(), options, true),
                    Getter = static obj => ((global::Tombo)obj).TomboEdgeProcType,
                    Setter = static (obj, value) => ((global::Tombo)obj).TomboEdgeProcType = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TomboEdgeProcType",
                    JsonPropertyName = "tomboEdgeProcType",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TomboEdgeProcType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::CutSettingTool.Common.EdgeProcType), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
                {
                    // TeachingOffset is the only double. Converter and NumberHandling are both
                    // null, so the options' number handling decides whether quoted numbers or
                    // named values such as NaN are accepted. With default options only a bare JSON
                    // number is read, and a value such as 1.5 round-trips as 1.5.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).TeachingOffset,
                    Setter = static (obj, value) => ((global::Tombo)obj).TeachingOffset = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TeachingOffset",
                    JsonPropertyName = "teachingOffset",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("TeachingOffset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // IsTeachingAllFirst is the last entry in the array, so it is written last.
                    // New entries appended after it leave the index used below unchanged.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Tombo),
                    Converter = null,
                    Getter = static obj => ((global::Tombo)obj).IsTeachingAllFirst,
                    Setter = static (obj, value) => ((global::Tombo)obj).IsTeachingAllFirst = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsTeachingAllFirst",
                    JsonPropertyName = "isTeachingAllFirst",
                    AttributeProviderFactory = static () => typeof(global::Tombo).GetProperty("IsTeachingAllFirst", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                }),
            };
            // TomboLayerName is marked non-nullable on the getter side. When the options enable
            // nullable-annotation checking, writing a Tombo whose name is null fails instead of
            // emitting null; without that option this flag has no effect.
            properties[2].IsGetNullable = false;
            // The same flag on the setter side means that, with checking enabled, a JSON null for
            // tomboLayerName is rejected during reading instead of being assigned.
            properties[2].IsSetNullable = false;
            // Apart from that one entry, the array is returned as built. Its descriptors were
            // created against the options passed in.
            return properties;
        }
        /// <summary>
        /// The type info for List&lt;double&gt; is looked up through Options the first time this
        /// property is read and then kept in _ListDouble, so later reads skip the lookup. The !
        /// only suppresses the null warning, while the cast to the generic JsonTypeInfo throws if
        /// the returned info is for another type. If two threads read it first at the same moment,
        /// both may do the lookup, and whichever assignment lands last is kept.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<double>> ListDouble => _ListDouble ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<double>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<double>))!;
    }
}
