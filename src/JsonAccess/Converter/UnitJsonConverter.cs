/*
 * Stores Unit as text. On read, only the exact, case-sensitive string "inch" gives Unit.Inch;
 * anything else, including null, gives Unit.Mm.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    public class UnitJsonConverter : JsonConverter<Unit>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override Unit Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            Unit retValue = Unit.Mm;

            if (reader.TokenType != JsonTokenType.Null)
            {
                // GetString throws InvalidOperationException if the token is a number rather than
                // a string.
                var value = reader.GetString();
                if(value == "inch")
                {
                    retValue = Unit.Inch;
                }
            }
            if (!Enum.IsDefined(typeof(Unit), retValue))
            {
                retValue = Unit.Mm;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, Unit value, JsonSerializerOptions options)
        {
            // The text comes from UnitEnum.ToStr, so a written Inch reads back as Inch only if
            // that method returns exactly "inch".
            writer.WriteStringValue(UnitEnum.ToStr(value));
        }
        #endregion
    }
}
