/*
 * Maps Move to its integer code and back, with kNoMove used for a JSON null or for a code that no
 * member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class MoveJsonConverter : JsonConverter<Move>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override Move Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            Move retValue = Move.kNoMove;

            // A null token keeps kNoMove instead of reaching GetInt32, which throws on null.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (Move)Enum.ToObject(typeof(Move), value);
            }
            // Enum.ToObject accepts any integer, so this check rejects unknown codes.
            if (!Enum.IsDefined(typeof(Move), retValue))
            {
                retValue = Move.kNoMove;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, Move value, JsonSerializerOptions options)
        {
            // The integer is written unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
