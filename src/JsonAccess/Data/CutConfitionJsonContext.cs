/*
 * Supplies System.Text.Json with the member list for Condition, so its values can be read and
 * written through typed delegates. ConditionPropInit builds one JsonPropertyInfo for each of 63
 * string properties of Condition and returns them in a fixed array order. Every entry follows the
 * same pattern: static lambdas that cast the boxed object to Condition, a converter made by
 * passing a new AnyTypeToStringConverter and the caller's options to ExpandConverter, matching C#
 * and JSON names, and a deferred reflection lookup that is used only for attribute queries. The
 * member list, its order and its size live entirely in this code, so a change to Condition has to
 * be repeated here.
 */
using CutSettingTool.JsonAccess.Converter;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace CutSettingTool.JsonAccess.Data
{
    internal partial class CutConfitionJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds one descriptor per serialized member of Condition and returns them in slot order.
        /// The same options instance goes to ExpandConverter and to every CreatePropertyInfo call,
        /// so the converters and the property infos are built against the same settings. Each call
        /// creates fresh descriptors and 63 fresh converter instances, so nothing built here is
        /// shared between calls.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ConditionPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 63 must equal the number of slots filled below, which are indices 0
            // through 62. Adding a slot without raising this number throws
            // IndexOutOfRangeException when the method runs. Raising the number without filling
            // the new slot leaves a null element at the end of the returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[63];

            // The type argument of JsonPropertyInfoValues must be the declared type of the
            // property. The getter, the setter, the converter cast and CreatePropertyInfo<string>
            // all depend on it, so changing a property's type means changing all of them together.
            // CFXUnit takes slot 0, so it is the first member in the list handed to the
            // serializer.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                // These flags mark the member as a public, non-virtual property rather than a
                // field. Nothing checks them, or the names below, against the real Condition
                // member, so they stay correct only if they are edited together with Condition.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CFXUnit,
                Setter = static (obj, value) => ((Condition)obj).CFXUnit = value!,
                PropertyName = "CFXUnit",
                JsonPropertyName = "CFXUnit",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CFXUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo turns the plain description into a JsonPropertyInfo tied to
            // options. Only that result is stored, and info0 is not used again, so later edits to
            // info0 would have no effect on the serializer.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Tool, slot 1. The converter line passes the target type, a new
            // AnyTypeToStringConverter and options to ExpandConverter and casts the result to
            // JsonConverter<string>. If the returned converter is not a JsonConverter<string>, the
            // cast throws InvalidCastException, and the whole array build stops at that entry.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Tool,
                Setter = static (obj, value) => ((Condition)obj).Tool = value!,
                PropertyName = "Tool",
                JsonPropertyName = "Tool",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Tool", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Info numbers and slot indices run together, so info1 goes to properties[1].
            // Inserting a member in the middle means shifting every later index by one, or two
            // descriptors will write to the same slot and one member will be lost.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // Thickness, slot 2. The Getter is a static lambda that captures nothing. Its cast
            // ((Condition)obj) throws InvalidCastException for any other object, so these
            // descriptors work only for Condition instances.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Thickness,
                Setter = static (obj, value) => ((Condition)obj).Thickness = value!,
                PropertyName = "Thickness",
                JsonPropertyName = "Thickness",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Thickness", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The generic argument here has to match the one on info2, because
            // CreatePropertyInfo<T> takes a JsonPropertyInfoValues<T>. A mismatch is a type error
            // at build time, not a runtime failure.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // SpeedCM, slot 3. The Setter stores value! directly in Condition.SpeedCM. The ! only
            // silences nullable analysis and adds no runtime check, so if a null string reaches
            // the setter, SpeedCM becomes null.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).SpeedCM,
                Setter = static (obj, value) => ((Condition)obj).SpeedCM = value!,
                PropertyName = "SpeedCM",
                JsonPropertyName = "SpeedCM",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("SpeedCM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Once this call returns, SpeedCM is read and written through the two lambdas above.
            // Reflection is used only by the attribute factory, never for the value itself.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // SpeedMM, slot 4, is a separate string with its own JSON key. Nothing in these
            // descriptors links its value to SpeedCM, so setting one never changes the other.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).SpeedMM,
                Setter = static (obj, value) => ((Condition)obj).SpeedMM = value!,
                PropertyName = "SpeedMM",
                JsonPropertyName = "SpeedMM",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("SpeedMM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // ZPosition, slot 5. The AttributeProviderFactory lambda runs only when attributes are
            // requested. It asks for Public|NonPublic|Instance, no binder, return type string and
            // an empty parameter-type array, so only a non-indexed instance property named
            // ZPosition of type string matches. If the property is renamed or retyped, GetProperty
            // returns null.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).ZPosition,
                Setter = static (obj, value) => ((Condition)obj).ZPosition = value!,
                PropertyName = "ZPosition",
                JsonPropertyName = "ZPosition",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("ZPosition", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // Press, slot 6. PropertyName is the C# member name, and JsonPropertyName is the key
            // used in the JSON text. Both are Press, so a Condition with Press set to "3" writes
            // the key Press followed by whatever the converter writes for the string "3".
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Press,
                Setter = static (obj, value) => ((Condition)obj).Press = value!,
                PropertyName = "Press",
                JsonPropertyName = "Press",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Press", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            // PressLevel, slot 7. Its JSON key differs from Press only by a suffix, so the two
            // remain separate members. If two descriptors shared one JsonPropertyName,
            // System.Text.Json would reject Condition's metadata with an
            // InvalidOperationException.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PressLevel,
                Setter = static (obj, value) => ((Condition)obj).PressLevel = value!,
                PropertyName = "PressLevel",
                JsonPropertyName = "PressLevel",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PressLevel", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

            // Offset, slot 8. A new AnyTypeToStringConverter is built for this entry alone. No
            // converter instance is shared across the 63 entries, so any state one instance keeps
            // stays with this property and this call.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Offset,
                Setter = static (obj, value) => ((Condition)obj).Offset = value!,
                PropertyName = "Offset",
                JsonPropertyName = "Offset",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Offset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);

            // Flute, slot 9, is the first of four Flute-prefixed members in slots 9 to 12. The
            // prefix carries no meaning to the serializer: each member is matched by its own full
            // key.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Flute,
                Setter = static (obj, value) => ((Condition)obj).Flute = value!,
                PropertyName = "Flute",
                JsonPropertyName = "Flute",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Flute", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info9);

            // FluteZpos, slot 10. The key is spelled with a lower-case p, unlike ZPosition in slot
            // 5. By default System.Text.Json matches keys case-sensitively on read, so a payload
            // key FluteZPos would not reach this setter unless options turn on
            // PropertyNameCaseInsensitive.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).FluteZpos,
                Setter = static (obj, value) => ((Condition)obj).FluteZpos = value!,
                PropertyName = "FluteZpos",
                JsonPropertyName = "FluteZpos",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("FluteZpos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info10);

            // FlutePress, slot 11. When reading, if a JSON object has no FlutePress key, this
            // Setter is never called, and the property keeps whatever value the Condition instance
            // already had.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).FlutePress,
                Setter = static (obj, value) => ((Condition)obj).FlutePress = value!,
                PropertyName = "FlutePress",
                JsonPropertyName = "FlutePress",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("FlutePress", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info11);

            // FluteAngle, slot 12, the last of the Flute group. Like every entry here, it is a
            // string rather than a number, so any numeric meaning has to be parsed by the code
            // that consumes Condition, not by these descriptors.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).FluteAngle,
                Setter = static (obj, value) => ((Condition)obj).FluteAngle = value!,
                PropertyName = "FluteAngle",
                JsonPropertyName = "FluteAngle",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("FluteAngle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info12);

            // PerfCut, slot 13, begins the Perf-prefixed group in slots 13 to 17. When writing,
            // the Getter reads c.PerfCut and the converter writes that string under the key
            // PerfCut, in slot order after FluteAngle.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PerfCut,
                Setter = static (obj, value) => ((Condition)obj).PerfCut = value!,
                PropertyName = "PerfCut",
                JsonPropertyName = "PerfCut",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PerfCut", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info13);

            // PerfLineType, slot 14. On read, the converter's Read result for the PerfLineType
            // value goes straight to the Setter. With an input of "2", the string the converter
            // returns is what Condition.PerfLineType holds afterwards.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PerfLineType,
                Setter = static (obj, value) => ((Condition)obj).PerfLineType = value!,
                PropertyName = "PerfLineType",
                JsonPropertyName = "PerfLineType",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PerfLineType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info14);

            // PerfALength, slot 15. The AttributeProviderFactory looks the property up by the
            // literal name "PerfALength". Renaming the C# property without updating this string
            // makes that lookup return null, even though the Getter lambda, which the type system
            // checks, would then fail to build first.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PerfALength,
                Setter = static (obj, value) => ((Condition)obj).PerfALength = value!,
                PropertyName = "PerfALength",
                JsonPropertyName = "PerfALength",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PerfALength", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info15);

            // PerfBLength, slot 16, pairs by name with PerfALength in slot 15. These are two
            // independent keys, and reading a payload that has only one of them leaves the other
            // untouched.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PerfBLength,
                Setter = static (obj, value) => ((Condition)obj).PerfBLength = value!,
                PropertyName = "PerfBLength",
                JsonPropertyName = "PerfBLength",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PerfBLength", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info16);

            // PerfSpacing, slot 17, closes the Perf group. The group's order here is also the
            // order the members are listed for Condition, so keeping related entries next to each
            // other keeps their written keys next to each other.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PerfSpacing,
                Setter = static (obj, value) => ((Condition)obj).PerfSpacing = value!,
                PropertyName = "PerfSpacing",
                JsonPropertyName = "PerfSpacing",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PerfSpacing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info17);

            // VCutType, slot 18, starts the VCut-prefixed trio in slots 18 to 20. A JSON null for
            // this key is stored as null without calling the converter, unless
            // AnyTypeToStringConverter opts in through HandleNull.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).VCutType,
                Setter = static (obj, value) => ((Condition)obj).VCutType = value!,
                PropertyName = "VCutType",
                JsonPropertyName = "VCutType",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("VCutType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info18);

            // VCutZ, slot 19. DeclaringType is Condition for every entry, and the Getter and
            // Setter cast to the same type, so all 63 members belong to one object shape with no
            // inherited or nested descriptors.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).VCutZ,
                Setter = static (obj, value) => ((Condition)obj).VCutZ = value!,
                PropertyName = "VCutZ",
                JsonPropertyName = "VCutZ",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("VCutZ", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info19);

            // VCutOffset, slot 20, ends the VCut group. It is a different key from Offset in slot
            // 8, and JSON keys are matched whole, so a value under Offset never lands here.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).VCutOffset,
                Setter = static (obj, value) => ((Condition)obj).VCutOffset = value!,
                PropertyName = "VCutOffset",
                JsonPropertyName = "VCutOffset",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("VCutOffset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info20);

            // Theta, slot 21, begins ten Theta-prefixed members in slots 21 to 30. Each one has
            // its own converter instance and delegates, so the ten entries differ only in the
            // member name they access.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta,
                Setter = static (obj, value) => ((Condition)obj).Theta = value!,
                PropertyName = "Theta",
                JsonPropertyName = "Theta",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info21);

            // ThetaR5, slot 22. To add a Theta variant, insert a new block with the next free
            // slot, raise the array length, and keep the name the same in the Getter, Setter,
            // PropertyName, JsonPropertyName and GetProperty string.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).ThetaR5,
                Setter = static (obj, value) => ((Condition)obj).ThetaR5 = value!,
                PropertyName = "ThetaR5",
                JsonPropertyName = "ThetaR5",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("ThetaR5", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info22);

            // ThetaR5V, slot 23. The key is case-sensitive and exact, so ThetaR5 and ThetaR5V are
            // unrelated members even though one name is a prefix of the other.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).ThetaR5V,
                Setter = static (obj, value) => ((Condition)obj).ThetaR5V = value!,
                PropertyName = "ThetaR5V",
                JsonPropertyName = "ThetaR5V",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("ThetaR5V", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info23);

            // Theta5R10, slot 24. Digits in the key are ordinary characters in the JSON property
            // name, and no part of the name is parsed or interpreted by these descriptors.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta5R10,
                Setter = static (obj, value) => ((Condition)obj).Theta5R10 = value!,
                PropertyName = "Theta5R10",
                JsonPropertyName = "Theta5R10",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta5R10", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info24);

            // Theta10R15, slot 25. Its Setter and Getter are static lambdas, so the runtime
            // creates the delegates once rather than allocating a new closure on each use.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta10R15,
                Setter = static (obj, value) => ((Condition)obj).Theta10R15 = value!,
                PropertyName = "Theta10R15",
                JsonPropertyName = "Theta10R15",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta10R15", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info25);

            // Theta15R20, slot 26. The IsVirtual flag is false here, as it is for every entry,
            // which records that the property is not overridable. A derived Condition overriding
            // these members is not described by this list.
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta15R20,
                Setter = static (obj, value) => ((Condition)obj).Theta15R20 = value!,
                PropertyName = "Theta15R20",
                JsonPropertyName = "Theta15R20",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta15R20", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info26);

            // Theta10R20, slot 27, follows Theta15R20 rather than Theta10R15. The list is in its
            // own fixed order, not sorted by name or number, so slot order is the only order the
            // serializer gets.
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta10R20,
                Setter = static (obj, value) => ((Condition)obj).Theta10R20 = value!,
                PropertyName = "Theta10R20",
                JsonPropertyName = "Theta10R20",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta10R20", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info27);

            // Theta20R50, slot 28. Serializing a Condition writes this key after Theta10R20 and
            // before Theta50R100, because members are listed in array order.
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta20R50,
                Setter = static (obj, value) => ((Condition)obj).Theta20R50 = value!,
                PropertyName = "Theta20R50",
                JsonPropertyName = "Theta20R50",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta20R50", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info28);

            // Theta50R100, slot 29. The GetProperty call names typeof(string) as the return type,
            // so if this property became numeric, the attribute lookup would find nothing,
            // alongside the Getter and Setter no longer matching.
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta50R100,
                Setter = static (obj, value) => ((Condition)obj).Theta50R100 = value!,
                PropertyName = "Theta50R100",
                JsonPropertyName = "Theta50R100",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta50R100", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info29);

            // Theta100R, slot 30, the last Theta member. After it, the Divide-prefixed group
            // starts, so new Theta entries belong before slot 31 if they are to be kept together.
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Theta100R,
                Setter = static (obj, value) => ((Condition)obj).Theta100R = value!,
                PropertyName = "Theta100R",
                JsonPropertyName = "Theta100R",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Theta100R", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info30);

            // DivideCut, slot 31, begins the Divide group in slots 31 to 36. If a payload has an
            // unknown key such as Divide, System.Text.Json skips it by default, so only the exact
            // keys listed here are read.
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).DivideCut,
                Setter = static (obj, value) => ((Condition)obj).DivideCut = value!,
                PropertyName = "DivideCut",
                JsonPropertyName = "DivideCut",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("DivideCut", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info31);

            // DivideDirect, slot 32. When writing a Condition whose DivideDirect is null, the
            // serializer emits a JSON null for this key by default. Options such as
            // DefaultIgnoreCondition can leave the key out instead.
            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).DivideDirect,
                Setter = static (obj, value) => ((Condition)obj).DivideDirect = value!,
                PropertyName = "DivideDirect",
                JsonPropertyName = "DivideDirect",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("DivideDirect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info32);

            // DivideLimit, slot 33. Because AnyTypeToStringConverter is attached to this entry
            // only, it overrides any string converter registered in options for this member, while
            // other string members elsewhere keep the options' converters.
            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).DivideLimit,
                Setter = static (obj, value) => ((Condition)obj).DivideLimit = value!,
                PropertyName = "DivideLimit",
                JsonPropertyName = "DivideLimit",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("DivideLimit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info33);

            // DivideAngle, slot 34. Like FluteAngle in slot 12, it is stored as a string. The two
            // keys are independent, and nothing here relates their values.
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).DivideAngle,
                Setter = static (obj, value) => ((Condition)obj).DivideAngle = value!,
                PropertyName = "DivideAngle",
                JsonPropertyName = "DivideAngle",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("DivideAngle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info34);

            // DividePos, slot 35. The Setter is the only write path used by the serializer. No
            // validation, trimming or range check is applied between the converter's result and
            // Condition.DividePos.
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).DividePos,
                Setter = static (obj, value) => ((Condition)obj).DividePos = value!,
                PropertyName = "DividePos",
                JsonPropertyName = "DividePos",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("DividePos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info35);

            // DivideLen, slot 36, ends the Divide group. Its descriptor shape is identical to the
            // others, so the array could be built by a loop only if the per-member lambdas were
            // replaced by reflection. Here each member is typed out so that no reflection is
            // needed for values.
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).DivideLen,
                Setter = static (obj, value) => ((Condition)obj).DivideLen = value!,
                PropertyName = "DivideLen",
                JsonPropertyName = "DivideLen",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("DivideLen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info36);

            // CutDirection, slot 37. When reading, the serializer looks up the incoming key among
            // these 63 JSON names. CutDirection must match exactly, and a key such as cutDirection
            // is ignored under default options.
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CutDirection,
                Setter = static (obj, value) => ((Condition)obj).CutDirection = value!,
                PropertyName = "CutDirection",
                JsonPropertyName = "CutDirection",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CutDirection", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info37);

            // Rpm, slot 38. As a worked case, with c.Rpm equal to "1200", the Getter returns
            // "1200", and the converter's Write decides how that string appears under the key Rpm.
            // On read, the converter's result is stored back through the Setter.
            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Rpm,
                Setter = static (obj, value) => ((Condition)obj).Rpm = value!,
                PropertyName = "Rpm",
                JsonPropertyName = "Rpm",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Rpm", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info38);

            // ZSpeed, slot 39. It is separate from SpeedCM and SpeedMM in slots 3 and 4, and from
            // LaserSpeed in slot 42. Each speed-like key maps only to its own property.
            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).ZSpeed,
                Setter = static (obj, value) => ((Condition)obj).ZSpeed = value!,
                PropertyName = "ZSpeed",
                JsonPropertyName = "ZSpeed",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("ZSpeed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info39);

            // CuttingDepth, slot 40. The AttributeProviderFactory lambda is deferred, so building
            // this descriptor costs no reflection call. The GetProperty lookup happens only if
            // attribute information is later requested for this member.
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CuttingDepth,
                Setter = static (obj, value) => ((Condition)obj).CuttingDepth = value!,
                PropertyName = "CuttingDepth",
                JsonPropertyName = "CuttingDepth",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CuttingDepth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info40);

            // Milling, slot 41. Its value goes through the same converter type as every other
            // entry, so a payload that carries Milling as a non-string token depends on what
            // AnyTypeToStringConverter accepts, not on anything in this method.
            var info41 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Milling,
                Setter = static (obj, value) => ((Condition)obj).Milling = value!,
                PropertyName = "Milling",
                JsonPropertyName = "Milling",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Milling", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[41] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info41);

            // LaserSpeed, slot 42, begins the four Laser-prefixed members in slots 42 to 45. As
            // with every group, the prefix only affects where the members sit in the order.
            var info42 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).LaserSpeed,
                Setter = static (obj, value) => ((Condition)obj).LaserSpeed = value!,
                PropertyName = "LaserSpeed",
                JsonPropertyName = "LaserSpeed",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("LaserSpeed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[42] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info42);

            // LaserPower, slot 43. Adding or removing a member before this slot shifts its index,
            // so any code that reads the returned array by position, instead of by name, would
            // have to change too.
            var info43 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).LaserPower,
                Setter = static (obj, value) => ((Condition)obj).LaserPower = value!,
                PropertyName = "LaserPower",
                JsonPropertyName = "LaserPower",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("LaserPower", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[43] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info43);

            // LaserFreq, slot 44. The JSON key keeps the short form LaserFreq exactly, because
            // JsonPropertyName is set explicitly and equals PropertyName.
            var info44 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).LaserFreq,
                Setter = static (obj, value) => ((Condition)obj).LaserFreq = value!,
                PropertyName = "LaserFreq",
                JsonPropertyName = "LaserFreq",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("LaserFreq", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[44] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info44);

            // LaserDpi, slot 45, ends the Laser group. Its converter comes from ExpandConverter
            // with the same options as the rest, so a change to options before this method runs
            // affects every entry alike.
            var info45 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).LaserDpi,
                Setter = static (obj, value) => ((Condition)obj).LaserDpi = value!,
                PropertyName = "LaserDpi",
                JsonPropertyName = "LaserDpi",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("LaserDpi", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[45] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info45);

            // InkName, slot 46. The Setter keeps the reference to the string the converter
            // returned. An empty string is stored as empty, and only a null token yields null.
            var info46 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).InkName,
                Setter = static (obj, value) => ((Condition)obj).InkName = value!,
                PropertyName = "InkName",
                JsonPropertyName = "InkName",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("InkName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[46] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info46);

            // MediaType, slot 47, starts the Media-prefixed pair. Its key is distinct from
            // NozzleType in slot 49, and no type-named member here selects a subtype or changes
            // how the other members are read.
            var info47 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).MediaType,
                Setter = static (obj, value) => ((Condition)obj).MediaType = value!,
                PropertyName = "MediaType",
                JsonPropertyName = "MediaType",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("MediaType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[47] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info47);

            // MediaThickness, slot 48. It is a separate member from Thickness in slot 2 and
            // CoatingThickness in slot 50, and each of the three is read and written only under
            // its own key.
            var info48 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).MediaThickness,
                Setter = static (obj, value) => ((Condition)obj).MediaThickness = value!,
                PropertyName = "MediaThickness",
                JsonPropertyName = "MediaThickness",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("MediaThickness", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[48] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info48);

            // NozzleType, slot 49. The cast in the Getter and Setter assumes a Condition. If a
            // list or other container holds a different type, the serializer would use that type's
            // own metadata and never reach these lambdas.
            var info49 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).NozzleType,
                Setter = static (obj, value) => ((Condition)obj).NozzleType = value!,
                PropertyName = "NozzleType",
                JsonPropertyName = "NozzleType",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("NozzleType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[49] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info49);

            // CoatingThickness, slot 50. The Coating-prefixed members are not next to each other:
            // they sit at 50, 59, 61 and 62, with others in between, because slot order follows
            // this list and not the prefix.
            var info50 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CoatingThickness,
                Setter = static (obj, value) => ((Condition)obj).CoatingThickness = value!,
                PropertyName = "CoatingThickness",
                JsonPropertyName = "CoatingThickness",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CoatingThickness", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[50] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info50);

            // Gap, slot 51. Its very short name is still matched as a whole key, so Gap in JSON
            // reaches only this member and never a longer name that contains it.
            var info51 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Gap,
                Setter = static (obj, value) => ((Condition)obj).Gap = value!,
                PropertyName = "Gap",
                JsonPropertyName = "Gap",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Gap", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[51] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info51);

            // NozzleRotation, slot 52, is the second Nozzle-prefixed member after NozzleType in
            // slot 49. The two are separated by unrelated members, which changes only their
            // position in the written output.
            var info52 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).NozzleRotation,
                Setter = static (obj, value) => ((Condition)obj).NozzleRotation = value!,
                PropertyName = "NozzleRotation",
                JsonPropertyName = "NozzleRotation",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("NozzleRotation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[52] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info52);

            // FlowRate, slot 53. The same pattern holds here: the Getter reads, the converter
            // writes, and on input the converter reads and the Setter stores, with no conversion
            // to a number anywhere in this method.
            var info53 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).FlowRate,
                Setter = static (obj, value) => ((Condition)obj).FlowRate = value!,
                PropertyName = "FlowRate",
                JsonPropertyName = "FlowRate",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("FlowRate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[53] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info53);

            // AtomizationPress, slot 54. It is unrelated to Press in slot 6 and FlutePress in slot
            // 11, because JSON key matching uses the whole name, not a suffix.
            var info54 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).AtomizationPress,
                Setter = static (obj, value) => ((Condition)obj).AtomizationPress = value!,
                PropertyName = "AtomizationPress",
                JsonPropertyName = "AtomizationPress",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("AtomizationPress", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[54] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info54);

            // CoatDBSpeed, slot 55. The key is spelled CoatDBSpeed, not with a Coating prefix.
            // Anything that writes or reads this JSON must use exactly this spelling and
            // capitalisation under default options.
            var info55 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CoatDBSpeed,
                Setter = static (obj, value) => ((Condition)obj).CoatDBSpeed = value!,
                PropertyName = "CoatDBSpeed",
                JsonPropertyName = "CoatDBSpeed",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CoatDBSpeed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[55] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info55);

            // Pitch, slot 56, pairs by name with PitchAdjust in slot 58. SpeedAdjust sits between
            // them, so the members are not grouped by prefix here.
            var info56 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).Pitch,
                Setter = static (obj, value) => ((Condition)obj).Pitch = value!,
                PropertyName = "Pitch",
                JsonPropertyName = "Pitch",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("Pitch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[56] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info56);

            // SpeedAdjust, slot 57. Like every entry, it is read and written whole as a string.
            // Any arithmetic that combines it with a speed value happens outside these
            // descriptors.
            var info57 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).SpeedAdjust,
                Setter = static (obj, value) => ((Condition)obj).SpeedAdjust = value!,
                PropertyName = "SpeedAdjust",
                JsonPropertyName = "SpeedAdjust",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("SpeedAdjust", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[57] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info57);

            // PitchAdjust, slot 58. A payload that omits this key leaves Condition.PitchAdjust at
            // its existing value, because missing keys never call the Setter.
            var info58 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).PitchAdjust,
                Setter = static (obj, value) => ((Condition)obj).PitchAdjust = value!,
                PropertyName = "PitchAdjust",
                JsonPropertyName = "PitchAdjust",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("PitchAdjust", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[58] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info58);

            // CoatingFillDirection, slot 59. It and CoatingFillOffset in slot 62 share a prefix
            // but are separated by two other members, and each is matched only by its full key.
            var info59 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CoatingFillDirection,
                Setter = static (obj, value) => ((Condition)obj).CoatingFillDirection = value!,
                PropertyName = "CoatingFillDirection",
                JsonPropertyName = "CoatingFillDirection",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CoatingFillDirection", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[59] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info59);

            // MisalignmentCorrect, slot 60. The string type is kept even for a name that reads
            // like an on/off setting, so a JSON true or false is handed to
            // AnyTypeToStringConverter rather than being bound as a bool.
            var info60 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).MisalignmentCorrect,
                Setter = static (obj, value) => ((Condition)obj).MisalignmentCorrect = value!,
                PropertyName = "MisalignmentCorrect",
                JsonPropertyName = "MisalignmentCorrect",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("MisalignmentCorrect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[60] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info60);

            // CoatingJoinLimit, slot 61. Its GetProperty lookup uses BindingFlags.NonPublic as
            // well as Public, so a non-public property with this name and type would also match.
            // IsPublic is still recorded as true.
            var info61 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CoatingJoinLimit,
                Setter = static (obj, value) => ((Condition)obj).CoatingJoinLimit = value!,
                PropertyName = "CoatingJoinLimit",
                JsonPropertyName = "CoatingJoinLimit",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CoatingJoinLimit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[61] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info61);

            // CoatingFillOffset, slot 62, is the last entry. Its index is length minus one, so any
            // member added after it needs index 63 and a larger array, or the assignment throws
            // IndexOutOfRangeException.
            var info62 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Condition),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>)ExpandConverter(typeof(string), new global::CutSettingTool.JsonAccess.Converter.AnyTypeToStringConverter(), options),
                Getter = static obj => ((Condition)obj).CoatingFillOffset,
                Setter = static (obj, value) => ((Condition)obj).CoatingFillOffset = value!,
                PropertyName = "CoatingFillOffset",
                JsonPropertyName = "CoatingFillOffset",
                AttributeProviderFactory = static () => typeof(Condition).GetProperty("CoatingFillOffset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // This fills the final slot, and every index from 0 to 62 has now been assigned
            // exactly once, so the returned array has no null elements.
            properties[62] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info62);

            // Returns the array itself with its slots in build order. The serializer takes member
            // order from this order, so Condition's JSON lists its keys from CFXUnit through
            // CoatingFillOffset.
            return properties;
        }
    }
}
