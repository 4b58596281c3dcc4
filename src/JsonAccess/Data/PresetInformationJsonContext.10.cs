/*
 * Supplies System.Text.Json with serialization metadata for the Tombo and Tiling data types,
 * inside a JsonSerializerContext that also serves as a type-info resolver. The Tombo property
 * fetches Tombo's contract from the context's options on first use and caches it. Create_Tombo
 * builds that contract in one of two ways: from the runtime custom converter path, or from a
 * parameterless constructor plus a property list that TomboPropInit produces on demand.
 * TilingPropInit describes the twelve JSON properties of Tiling, pairing each CLR property with
 * its camel-case JSON name and with static getter and setter delegates.
 */
namespace CutSettingTool.JsonAccess.Data;

internal partial class PresetInformationJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.Tombo> Tombo
    {
        // Reads _Tombo and, only while it is still null, asks Options.GetTypeInfo for the Tombo
        // contract and stores the result, so later reads skip the lookup. The cast is needed
        // because GetTypeInfo returns the non-generic JsonTypeInfo base type, while callers of
        // this property want the typed form.
        get => _Tombo ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.Tombo>)Options.GetTypeInfo(typeof(global::CutSettingTool.JsonAccess.Data.Tombo));
    }

    /// <summary>
    /// Returns the Tiling property contracts in a fixed order, indexes 0 to 11. Each one is
    /// described by a JsonPropertyInfoValues record and then turned into a JsonPropertyInfo for the
    /// given options. The array length must equal the number of slots filled. Adding a property
    /// without raising 12 throws IndexOutOfRangeException, and raising it without filling the new
    /// slot leaves a null entry.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TilingPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Twelve slots, one per Tiling property described below; the index order is the order in
        // which the properties appear in the contract.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[12];

        // Property 0, a bool. Converter, IgnoreCondition and NumberHandling are null, so the bool
        // converter and the ignore and number rules all come from the options. The getter and
        // setter are static lambdas that cast the object to Tiling, so any other object type
        // throws InvalidCastException.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // IsProperty, IsPublic and IsVirtual mark this as a public, non-virtual instance
            // property. The AttributeProviderFactory at the end of the block looks the property up
            // by reflection only when attributes are requested. It matches the CLR name, the
            // declared return type and an empty index-parameter list, and GetProperty yields null
            // if nothing matches.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).IsTiling,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).IsTiling = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsTiling",
            JsonPropertyName = "isTiling",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("IsTiling", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        // CreatePropertyInfo binds the description to these options. The JSON name isTiling is
        // what is read and written, while PropertyName keeps the CLR name IsTiling.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

        // Property 1 follows the same pattern as property 0. The JSON name differs from the CLR
        // name only by its lower-case first letter, so IsTileAllSelected is written as
        // isTileAllSelected.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).IsTileAllSelected,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).IsTileAllSelected = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsTileAllSelected",
            JsonPropertyName = "isTileAllSelected",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("IsTileAllSelected", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);

        // Properties 2 and 3 are doubles with NumberHandling null, so the options decide how
        // numbers are read. Under strict number handling a JSON value of 12.5 is accepted, but the
        // quoted string "12.5" is rejected.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileAllWidth,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileAllWidth = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileAllWidth",
            JsonPropertyName = "tileAllWidth",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileAllWidth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info2);

        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileAllHeight,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileAllHeight = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileAllHeight",
            JsonPropertyName = "tileAllHeight",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileAllHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info3);

        // Properties 4 and 5 are List<double> tables. The setter stores whatever list the
        // serializer produces directly into the Tiling instance. A JSON null therefore sets the
        // property to null, and an empty array sets it to an empty list.
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<double>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileLineWidthTbl,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileLineWidthTbl = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileLineWidthTbl",
            JsonPropertyName = "tileLineWidthTbl",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileLineWidthTbl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.List<double>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<double>>(options, info4);

        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<double>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileLineHeightTbl,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileLineHeightTbl = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileLineHeightTbl",
            JsonPropertyName = "tileLineHeightTbl",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileLineHeightTbl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.List<double>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<double>>(options, info5);

        // Property 6, a bool, described exactly like property 0 apart from its names.
        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileShowSize,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileShowSize = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileShowSize",
            JsonPropertyName = "tileShowSize",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileShowSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);

        // Property 7, a double, described like properties 2 and 3 apart from its names.
        var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileOverlap,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileOverlap = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileOverlap",
            JsonPropertyName = "tileOverlap",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileOverlap", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info7);

        // Property 8 is the only Tiling entry with its own converter. A new
        // TileBuildOrderJsonConverter instance is passed with these options through
        // ExpandConverter, and the result is cast to JsonConverter<TileBuildOrder>. Reading and
        // writing tileBuildOrder then use that converter rather than the one the options would
        // pick, and the cast throws InvalidCastException if a converter for another type comes
        // back.
        var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::CutSettingTool.Common.TileBuildOrder>
        {
            // The setter below applies the null-forgiving operator to value. This only silences
            // the nullable warning and adds no runtime check, so whatever the converter produces
            // is stored as is.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<global::CutSettingTool.Common.TileBuildOrder>)ExpandConverter(typeof(global::CutSettingTool.Common.TileBuildOrder), new global::CutSettingTool.JsonAccess.Converter.TileBuildOrderJsonConverter(), options, true),
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileBuildOrder,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileBuildOrder = value!,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileBuildOrder",
            JsonPropertyName = "tileBuildOrder",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileBuildOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::CutSettingTool.Common.TileBuildOrder), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        // Slot 8 holds the TileBuildOrder contract together with the converter chosen above.
        properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::CutSettingTool.Common.TileBuildOrder>(options, info8);

        // Property 9, a bool, described like property 0 apart from its names.
        var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).IsTileMark,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).IsTileMark = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsTileMark",
            JsonPropertyName = "isTileMark",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("IsTileMark", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info9);

        // Property 10, a double, described like properties 2 and 3 apart from its names.
        var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileMarkSize,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileMarkSize = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileMarkSize",
            JsonPropertyName = "tileMarkSize",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileMarkSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info10);

        // Property 11, the last double, which fills the final slot of the twelve-element array.
        var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::CutSettingTool.JsonAccess.Data.Tiling),
            Converter = null,
            Getter = static obj => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileCutMargin,
            Setter = static (obj, value) => ((global::CutSettingTool.JsonAccess.Data.Tiling)obj).TileCutMargin = value,

            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TileCutMargin",
            JsonPropertyName = "tileCutMargin",
            AttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tiling).GetProperty("TileCutMargin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(double), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
        };
        // Index 11 is the highest valid index for an array of length 12; any further property
        // needs both a new slot and a larger array.
        properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info11);

        // Returns the filled array. Every slot holds a property contract tied to the options
        // passed in, in the same order as the info blocks above.
        return properties;
    }

    /// <summary>
    /// Builds Tombo's contract for the given options. TryGetTypeInfoForRuntimeCustomConverter is
    /// tried first, and any contract it supplies is used without change. Only when it returns false
    /// is the object contract assembled here. Both paths end by setting OriginatingResolver before
    /// returning.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.Tombo> Create_Tombo(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::CutSettingTool.JsonAccess.Data.Tombo>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::CutSettingTool.JsonAccess.Data.Tombo> jsonTypeInfo))
        {
            // Tombo is created through its parameterless constructor, so no constructor-parameter
            // metadata is needed. The properties come from TomboPropInit, called lazily with the
            // outer options captured by the lambda; the lambda's own argument is discarded.
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::CutSettingTool.JsonAccess.Data.Tombo>
            {
                // ObjectCreator returns a fresh Tombo for every object read. SerializeHandler is
                // null, so writing goes through the property metadata rather than through a
                // dedicated write delegate.
                ObjectCreator = static () => new global::CutSettingTool.JsonAccess.Data.Tombo(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => TomboPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::CutSettingTool.JsonAccess.Data.Tombo).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = null
            };

            // CreateObjectInfo combines the creator and the lazy property initializer into a typed
            // contract bound to these options.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::CutSettingTool.JsonAccess.Data.Tombo>(options, objectInfo);
            // Leaving NumberHandling null on the type keeps the options' number setting in force
            // for Tombo's numeric members.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records this context as the source of the contract, whether the contract was assembled
        // above or came from the runtime converter path.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
