/*
 * Maps CutConditionSetType to its integer code and back. kPlotterCondition is used for a JSON null
 * and for any code that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class CutConditionSetTypeJsonConverter : JsonConverter<CutConditionSetType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override CutConditionSetType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            CutConditionSetType retValue = CutConditionSetType.kPlotterCondition;

            // Without this guard GetInt32 would throw on the null token this value-type converter
            // receives.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (CutConditionSetType)Enum.ToObject(typeof(CutConditionSetType), value);
            }
            // Enum.ToObject does not reject unknown integers, so this check catches them.
            if (!Enum.IsDefined(typeof(CutConditionSetType), retValue))
            {
                retValue = CutConditionSetType.kPlotterCondition;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, CutConditionSetType value, JsonSerializerOptions options)
        {
            // Writes the enum's integer value directly, with no shift.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
