/*
 * Turns a CutConditionJson object graph into JSON on a Utf8JsonWriter. The top-level handler
 * writes a version string and then the CutList array through the list handler, which calls the
 * CutCondition handler for each non-null item. A CutCondition is written as one object with seven
 * string properties and its ConditionList, which JsonSerializer writes with the Int_Condition
 * metadata. Each object handler writes null for a null input and passes instances of derived types
 * to metadata for their runtime type. The Condition list handler follows the same null and item
 * rules as the CutCondition list handler.
 */
#pragma warning disable CS0162 // 将永不执行的代码放到非可访问的块

namespace CutSettingTool.JsonAccess.Data {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "9.0.11.11010")]

    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::CutSettingTool.JsonAccess.Data.CutConditionJson))]
    internal partial class CutConfitionJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CutConditionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.CutCondition? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Only an instance of exactly CutCondition takes the hand-written path. Any subclass
            // is written with metadata looked up for its runtime type, so its extra properties are
            // not lost.
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.CutCondition))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            // The properties are written in this fixed order: Name, Path, Version, Description,
            // PlpContent, Information, ConditionList, Index. Readers that depend on position must
            // follow it.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Name!);
            writer.WriteStringValue(value.Name!);
            writer.WritePropertyName(PropName_Path!);
            writer.WriteStringValue(value.Path!);
            writer.WritePropertyName(PropName_Version!);
            writer.WriteStringValue(value.Version!);
            writer.WritePropertyName(PropName_Description!);
            writer.WriteStringValue(value.Description!);
            writer.WritePropertyName(PropName_PlpContent!);
            writer.WriteStringValue(value.PlpContent!);
            writer.WritePropertyName(PropName_Information!);
            writer.WriteStringValue(value.Information!);
            writer.WritePropertyName(PropName_ConditionList!);
            // ConditionList is given to JsonSerializer with Int_Condition instead of
            // ListConditionSerializeHandler, so its null and item handling come from that
            // metadata.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ConditionList, Int_Condition!);
            // Index is written with WriteStringValue, so it appears in the JSON as a quoted
            // string.
            writer.WritePropertyName(PropName_Index!);
            writer.WriteStringValue(value.Index!);
            writer.WriteEndObject();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CutConditionJsonSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::CutSettingTool.JsonAccess.Data.CutConditionJson? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            if (value.GetType() != typeof(global::CutSettingTool.JsonAccess.Data.CutConditionJson))
            {
                global::System.Text.Json.Serialization.Metadata.JsonTypeInfo runtimeTypeInfo = GetTypeInfo(value.GetType());
                global::System.Text.Json.JsonSerializer.Serialize(writer, value, runtimeTypeInfo);
                return;
            }
            // The output object holds only Version and CutList. A null CutList comes out as JSON
            // null, because the ! adds no run-time check.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Version!);
            writer.WriteStringValue(value.Version!);
            writer.WritePropertyName(PropName_CutList!);
            ListCutConditionSerializeHandler(writer, value.CutList!);
            writer.WriteEndObject();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListConditionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::CutSettingTool.JsonAccess.Data.Condition>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Each null Condition becomes a null element instead of being dropped, so the array
            // length always equals the list count. Every other item goes to
            // ConditionSerializeHandler.
            writer.WriteStartArray();
            foreach (var item in value)
            {
                if(item is null)
                {
                    writer.WriteNullValue();
                    continue;
                }
                ConditionSerializeHandler(writer, item);
            }
            writer.WriteEndArray();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListCutConditionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::CutSettingTool.JsonAccess.Data.CutCondition>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Same rules as the Condition list: a null list gives JSON null, a null item gives a
            // null element, and an empty list gives an empty array.
            writer.WriteStartArray();
            foreach (var item in value)
            {
                if(item is null)
                {
                    writer.WriteNullValue();
                    continue;
                }
                CutConditionSerializeHandler(writer, item);
            }
            writer.WriteEndArray();
        }
    }
}
#pragma warning restore CS0162
