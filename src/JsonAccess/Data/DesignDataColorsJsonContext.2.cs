/*
 * Writes the colour types reachable from DesignDataColorsJson onto a Utf8JsonWriter. The list
 * handler writes an array and passes each non-null ColorSet to the ColorSet handler. That handler
 * writes the set's Name and hands ColorList to JsonSerializer with the Int_ColorInfo metadata.
 * Both object handlers write null for a null input and send derived instances to metadata for
 * their runtime type.
 */
#pragma warning disable CS0162 // 将永不执行的代码放到非可访问的块

namespace CutSettingTool.JsonAccess.Data {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "9.0.11.11010")]

    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::CutSettingTool.JsonAccess.Data.DesignDataColorsJson))]
    internal partial class DesignDataColorsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.ColorInfo? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // The check is for the exact type, so a subclass of ColorInfo skips the two-property
            // fast path. Its runtime type must be known to GetTypeInfo, or the write fails before
            // any output.
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.ColorInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            // The object always has exactly two string properties, Name and then Color, whose JSON
            // names come from PropName_Name and PropName_Color.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Name!);
            writer.WriteStringValue(value.Name!);
            writer.WritePropertyName(PropName_Color!);
            writer.WriteStringValue(value.Color!);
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
            // ColorList is handed whole to JsonSerializer with Int_ColorInfo, so its format comes
            // from that metadata rather than from the handlers here.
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
            // An empty list gives an empty array and a null list gives JSON null, so readers can
            // tell the two apart. A list of a, null, b gives three elements with null in the
            // middle.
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
