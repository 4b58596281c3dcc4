/*
 * Maps TomboRepeatType to its integer code and back, with kRollType used for a JSON null or a code
 * that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class TomboRepeatTypeJsonConverter : JsonConverter<TomboRepeatType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override TomboRepeatType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            TomboRepeatType retValue = TomboRepeatType.kRollType;

            // A null token keeps kRollType, since GetInt32 throws on null.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (TomboRepeatType)Enum.ToObject(typeof(TomboRepeatType), value);
            }
            // Enum.ToObject accepts any int, so undefined codes are replaced here.
            if (!Enum.IsDefined(typeof(TomboRepeatType), retValue))
            {
                retValue = TomboRepeatType.kRollType;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, TomboRepeatType value, JsonSerializerOptions options)
        {
            // The integer is written unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
