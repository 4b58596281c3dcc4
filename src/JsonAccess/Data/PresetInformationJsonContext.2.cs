/*
 * Supplies System.Text.Json metadata for ApplicationInfo, AutoCut and ColorInfo, so these types
 * can be read and written through this context. Each public property fetches its JsonTypeInfo from
 * Options on first use and keeps it in a backing field. The Create_ methods build that metadata.
 * They take converter-supplied metadata when a runtime custom converter applies. Otherwise they
 * describe the type as an object with a parameterless constructor, a property initializer and a
 * direct serialize handler. The property initializers map each CLR property to a camel-case JSON
 * name, and the two serialize handlers shown write the same members in the same order.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace CutSettingTool.JsonAccess.Data;

internal partial class PresetInformationJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// ApplicationInfo の JSON シリアライズおよびデシリアライズに使用される JsonTypeInfo を取得します。
    /// </summary>
    public JsonTypeInfo<ApplicationInfo> ApplicationInfo
    {
        // Resolves ApplicationInfo metadata through Options.GetTypeInfo only on first access and
        // stores it in _ApplicationInfo, so later reads return the stored instance without another
        // lookup. The cast relies on GetTypeInfo returning metadata for exactly the type it was
        // asked about.
        get => _ApplicationInfo ??= (JsonTypeInfo<ApplicationInfo>)Options.GetTypeInfo(typeof(ApplicationInfo));
    }

    /// <summary>
    /// Builds the metadata used both for reading and for writing ApplicationInfo under the given
    /// options.
    /// </summary>
    private JsonTypeInfo<ApplicationInfo> Create_ApplicationInfo(JsonSerializerOptions options)
    {
        // When a converter for ApplicationInfo is supplied at run time, the helper returns
        // metadata built around it. The object description below is then skipped entirely, so
        // neither the property list nor the serialize handler is used.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ApplicationInfo>(options, out JsonTypeInfo<ApplicationInfo> jsonTypeInfo))
        {
            // Describes ApplicationInfo as an object created through its parameterless constructor
            // and filled through property setters, with no constructor parameters bound. The
            // property initializer ignores its argument and builds the list from the captured
            // options. The constructor factory finds the parameterless constructor, non-public
            // included, so its attributes can be read.
            JsonObjectInfoValues<ApplicationInfo> objectInfo = new JsonObjectInfoValues<ApplicationInfo>
            {
                ObjectCreator = () => new ApplicationInfo(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ApplicationInfoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(ApplicationInfo).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = ApplicationInfoSerializeHandler
            };
            // Turns the description into metadata bound to these particular options.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Null leaves number handling to whatever the options specify rather than fixing a
            // setting for this type.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set on both branches, so metadata obtained from a custom converter is attributed to this
        // context as well.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Builds five string entries in the order SoftwareName, SoftwareVersion, MajorVersion,
    /// MinorVersion, OnlineVersion. Each entry maps the CLR name to a camel-case JSON name, for
    /// example SoftwareName to softwareName. Each reads and writes through static lambdas that cast
    /// the boxed object back to ApplicationInfo.
    /// </summary>
    private static JsonPropertyInfo[] ApplicationInfoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[5];
        // The entry is typed string? while the setter silences the null warning with value!. That
        // has no run-time effect, so nullability is enforced only through the flags set after the
        // entry is created.
        JsonPropertyInfoValues<string?> info0 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ApplicationInfo),
            Converter = null,
            Getter = static obj => ((ApplicationInfo)obj).SoftwareName,
            Setter = static (obj, value) => ((ApplicationInfo)obj).SoftwareName = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SoftwareName",
            JsonPropertyName = "softwareName",
            AttributeProviderFactory = static () => typeof(ApplicationInfo).GetProperty("SoftwareName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        // Marks the property as non-nullable for both getting and setting. When the options
        // respect nullable annotations, a JSON null for softwareName raises an error instead of
        // being stored. The same pair of flags is set on all five string entries.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        JsonPropertyInfoValues<string?> info1 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ApplicationInfo),
            Converter = null,
            Getter = static obj => ((ApplicationInfo)obj).SoftwareVersion,
            Setter = static (obj, value) => ((ApplicationInfo)obj).SoftwareVersion = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SoftwareVersion",
            JsonPropertyName = "softwareVersion",
            AttributeProviderFactory = static () => typeof(ApplicationInfo).GetProperty("SoftwareVersion", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        JsonPropertyInfoValues<string?> info2 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ApplicationInfo),
            Converter = null,
            Getter = static obj => ((ApplicationInfo)obj).MajorVersion,
            Setter = static (obj, value) => ((ApplicationInfo)obj).MajorVersion = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MajorVersion",
            JsonPropertyName = "majorVersion",
            AttributeProviderFactory = static () => typeof(ApplicationInfo).GetProperty("MajorVersion", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;
        JsonPropertyInfoValues<string?> info3 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ApplicationInfo),
            Converter = null,
            Getter = static obj => ((ApplicationInfo)obj).MinorVersion,
            Setter = static (obj, value) => ((ApplicationInfo)obj).MinorVersion = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MinorVersion",
            JsonPropertyName = "minorVersion",
            AttributeProviderFactory = static () => typeof(ApplicationInfo).GetProperty("MinorVersion", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;
        JsonPropertyInfoValues<string?> info4 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ApplicationInfo),
            Converter = null,
            Getter = static obj => ((ApplicationInfo)obj).OnlineVersion,
            Setter = static (obj, value) => ((ApplicationInfo)obj).OnlineVersion = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "OnlineVersion",
            JsonPropertyName = "onlineVersion",
            AttributeProviderFactory = static () => typeof(ApplicationInfo).GetProperty("OnlineVersion", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Writes an ApplicationInfo straight to the writer. A null instance becomes a JSON null.
    /// Otherwise the output is an object with the five strings in property-list order, each under
    /// the name held in its PropName_ field.
    /// </summary>
    private void ApplicationInfoSerializeHandler(Utf8JsonWriter writer, ApplicationInfo? value)
    {
        // Handles a null value before any object start is written, so the writer is never left
        // holding an unclosed object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // A null string is written as a JSON null value, not as an empty string.
        writer.WriteString(PropName_softwareName, value.SoftwareName);
        writer.WriteString(PropName_softwareVersion, value.SoftwareVersion);
        writer.WriteString(PropName_majorVersion, value.MajorVersion);
        writer.WriteString(PropName_minorVersion, value.MinorVersion);
        writer.WriteString(PropName_onlineVersion, value.OnlineVersion);
        writer.WriteEndObject();
    }

    /// <summary>
    /// AutoCut の JSON シリアライズおよびデシリアライズに使用される JsonTypeInfo を取得します。
    /// </summary>
    public JsonTypeInfo<AutoCut> AutoCut
    {
        // Same lazy lookup as ApplicationInfo, cached in _AutoCut after the first access.
        get => _AutoCut ??= (JsonTypeInfo<AutoCut>)Options.GetTypeInfo(typeof(AutoCut));
    }

    /// <summary>
    /// Follows the same steps as Create_ApplicationInfo. It uses converter-supplied metadata if
    /// present, otherwise a parameterless-constructor description with AutoCutSerializeHandler as
    /// the direct writer.
    /// </summary>
    private JsonTypeInfo<AutoCut> Create_AutoCut(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<AutoCut>(options, out JsonTypeInfo<AutoCut> jsonTypeInfo))
        {
            // No constructor parameters are bound, so AutoCut is built empty and each member read
            // from JSON is assigned through its setter.
            JsonObjectInfoValues<AutoCut> objectInfo = new JsonObjectInfoValues<AutoCut>
            {
                ObjectCreator = () => new AutoCut(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => AutoCutPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(AutoCut).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = AutoCutSerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] AutoCutPropInit(JsonSerializerOptions options)
    {
        // Three entries: IsAutoCut and IsAutoCutDetailCut as bool and AutoCutSize as double,
        // mapped to isAutoCut, autoCutSize and isAutoCutDetailCut.
        JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
        JsonPropertyInfoValues<bool> info0 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(AutoCut),
            Converter = null,
            Getter = static obj => ((AutoCut)obj).IsAutoCut,
            Setter = static (obj, value) => ((AutoCut)obj).IsAutoCut = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsAutoCut",
            JsonPropertyName = "isAutoCut",
            AttributeProviderFactory = static () => typeof(AutoCut).GetProperty("IsAutoCut", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
        };
        // No nullability flags are set on these entries because bool and double cannot hold null.
        // The value! in their setters has no effect on value types.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        JsonPropertyInfoValues<double> info1 = new JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(AutoCut),
            Converter = null,
            Getter = static obj => ((AutoCut)obj).AutoCutSize,
            Setter = static (obj, value) => ((AutoCut)obj).AutoCutSize = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AutoCutSize",
            JsonPropertyName = "autoCutSize",
            AttributeProviderFactory = static () => typeof(AutoCut).GetProperty("AutoCutSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        JsonPropertyInfoValues<bool> info2 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(AutoCut),
            Converter = null,
            Getter = static obj => ((AutoCut)obj).IsAutoCutDetailCut,
            Setter = static (obj, value) => ((AutoCut)obj).IsAutoCutDetailCut = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsAutoCutDetailCut",
            JsonPropertyName = "isAutoCutDetailCut",
            AttributeProviderFactory = static () => typeof(AutoCut).GetProperty("IsAutoCutDetailCut", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        return properties;
    }

    /// <summary>
    /// Writes null for a null AutoCut. Otherwise it writes an object with the two booleans as JSON
    /// true or false and AutoCutSize as a JSON number, in property-list order. For example,
    /// IsAutoCut true, AutoCutSize 2.5 and IsAutoCutDetailCut false produce true, 2.5 and false
    /// under the three names.
    /// </summary>
    private void AutoCutSerializeHandler(Utf8JsonWriter writer, AutoCut? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteBoolean(PropName_isAutoCut, value.IsAutoCut);
        writer.WriteNumber(PropName_autoCutSize, value.AutoCutSize);
        writer.WriteBoolean(PropName_isAutoCutDetailCut, value.IsAutoCutDetailCut);
        writer.WriteEndObject();
    }

    /// <summary>
    /// ColorInfo の JSON シリアライズおよびデシリアライズに使用される JsonTypeInfo を取得します。
    /// </summary>
    public JsonTypeInfo<ColorInfo> ColorInfo
    {
        // Same lazy lookup pattern, cached in _ColorInfo after the first access.
        get => _ColorInfo ??= (JsonTypeInfo<ColorInfo>)Options.GetTypeInfo(typeof(ColorInfo));
    }

    /// <summary>
    /// Builds ColorInfo metadata in the same shape as the other Create_ methods, naming
    /// ColorInfoPropInit for the property list and ColorInfoSerializeHandler as the direct writer.
    /// </summary>
    private JsonTypeInfo<ColorInfo> Create_ColorInfo(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ColorInfo>(options, out JsonTypeInfo<ColorInfo> jsonTypeInfo))
        {
            JsonObjectInfoValues<ColorInfo> objectInfo = new JsonObjectInfoValues<ColorInfo>
            {
                ObjectCreator = () => new ColorInfo(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ColorInfoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(ColorInfo).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = ColorInfoSerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // As with the other types, null defers number handling to the options.
            jsonTypeInfo.NumberHandling = null;
        }
        // Applied on both branches so converter-supplied ColorInfo metadata also points back to
        // this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
