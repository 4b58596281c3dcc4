/*
 * Turns a ColorListJson object graph into JSON on a caller-supplied Utf8JsonWriter. The top-level
 * handler writes the version string, passes Info to JsonSerializer, and sends both ColorSet lists
 * through the list handler. The list handler calls the ColorSet handler for each item, and that
 * handler writes the set's name and hands ColorList to JsonSerializer. Each object handler writes
 * JSON null for a null input and sends instances of derived types to metadata for their runtime
 * type; otherwise it writes a fixed set of properties in a fixed order. The handlers share no
 * state beyond the writer and the context's PropName_ and Int_ members, and each writes exactly
 * one JSON value, so the caller must have just written a property name, be inside an array, or be
 * at the root.
 */
#pragma warning disable CS0162 // 将永不执行的代码放到非可访问的块

namespace CutSettingTool.JsonAccess.Data {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "9.0.11.11010")]

    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::CutSettingTool.JsonAccess.Data.ColorListJson))]
    internal partial class ColorListJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver {
        /// <summary>
        /// Produces one JSON value for an ApplicationInfo: null, a delegated write for a derived
        /// instance, or an object of four strings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplicationInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.ApplicationInfo? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // The exact type is compared instead of using an is test, so a subclass instance,
            // which may carry extra properties, is written with metadata for its own runtime type
            // rather than being cut down to the four base properties.
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.ApplicationInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                // A runtime type that this context does not know makes GetTypeInfo fail before
                // anything is written for it.
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            // The output order is fixed as Key, Version, File, Path. The ! marks only silence
            // nullable warnings and do no check at run time, so a null property reaches
            // WriteStringValue unchanged.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Key!);
            writer.WriteStringValue(value.Key!);
            writer.WritePropertyName(PropName_Version!);
            writer.WriteStringValue(value.Version!);
            writer.WritePropertyName(PropName_File!);
            writer.WriteStringValue(value.File!);
            writer.WritePropertyName(PropName_Path!);
            writer.WriteStringValue(value.Path!);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes a ColorInfo as an object with two strings, Name then Color, under the names held
        /// in PropName_Name and PropName_Color.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.ColorInfo? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.ColorInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Name!);
            writer.WriteStringValue(value.Name!);
            writer.WritePropertyName(PropName_Color!);
            writer.WriteStringValue(value.Color!);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the top-level object: a Version string, the Info object, and the Custom and
        /// Common arrays, in that order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorListJsonSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.ColorListJson? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.ColorListJson))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Version!);
            writer.WriteStringValue(value.Version!);
            writer.WritePropertyName(PropName_Info!);
            // Info does not go through ApplicationInfoSerializeHandler. JsonSerializer writes it
            // with the metadata in Int_ApplicationInfo, so that metadata decides how a null or
            // derived Info is written.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Info, Int_ApplicationInfo!);
            writer.WritePropertyName(PropName_Custom!);
            // Custom and Common use the same list handler. The ! does not block a null list, and
            // the handler writes a null list as JSON null rather than as an empty array.
            ListColorSetSerializeHandler(writer, value.Custom!);
            writer.WritePropertyName(PropName_Common!);
            ListColorSetSerializeHandler(writer, value.Common!);
            writer.WriteEndObject();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorSetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.ColorSet? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.ColorSet))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Name!);
            writer.WriteStringValue(value.Name!);
            writer.WritePropertyName(PropName_ColorList!);
            // ColorList is passed whole to JsonSerializer together with Int_ColorInfo, and no
            // handler shown here formats it.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ColorList, Int_ColorInfo!);
            writer.WriteEndObject();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListColorSetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::CutSettingTool.JsonAccess.Data.ColorSet>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Null items are kept as JSON null rather than skipped, so the array keeps the list's
            // count and order: a list of a, null, b gives three elements with null in the middle.
            writer.WriteStartArray();
            foreach (var item in value)
            {
                if(item is null)
                {
                    writer.WriteNullValue();
                    continue;
                }
                ColorSetSerializeHandler(writer, item);
            }
            writer.WriteEndArray();
        }
    }
}
#pragma warning restore CS0162
