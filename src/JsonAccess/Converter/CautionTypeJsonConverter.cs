/*
 * Converts CautionType to and from its integer code in JSON. A null, or a code that no member
 * carries, reads as CautionType.None, and writing emits the plain integer.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class CautionTypeJsonConverter : JsonConverter<CautionType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override CautionType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            CautionType retValue = CautionType.None;

            // System.Text.Json hands a null token to converters of value types, and GetInt32 would
            // throw on it, so null keeps the default instead.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (CautionType)Enum.ToObject(typeof(CautionType), value);
            }

            // Enum.ToObject accepts any integer, so only this check turns an unknown code into
            // None.
            if (!Enum.IsDefined(typeof(CautionType), retValue))
            {
                retValue = CautionType.None;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, CautionType value, JsonSerializerOptions options)
        {
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
