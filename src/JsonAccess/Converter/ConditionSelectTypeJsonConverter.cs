/*
 * Reads and writes ConditionSelectType as its integer code. A JSON null, or a code with no
 * matching member, yields ConditionSelectType.Condition.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class ConditionSelectTypeJsonConverter : JsonConverter<ConditionSelectType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override ConditionSelectType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            ConditionSelectType retValue = ConditionSelectType.Condition;

            // Null reaches Read for this value type; skipping GetInt32 leaves the Condition
            // default in place.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (ConditionSelectType)Enum.ToObject(typeof(ConditionSelectType), value);
            }
            // This check is needed because the cast after Enum.ToObject succeeds for any int.
            if (!Enum.IsDefined(typeof(ConditionSelectType), retValue))
            {
                retValue = ConditionSelectType.Condition;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, ConditionSelectType value, JsonSerializerOptions options)
        {
            // Writes the integer with no offset, so any defined code read here is written back
            // unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
