/*
 * Maps Rotate to its integer code and back, reading null or a code that no member carries as
 * kNoRotate.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class RotateJsonConverter : JsonConverter<Rotate>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override Rotate Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            Rotate retValue = Rotate.kNoRotate;
            
            // A null token skips GetInt32, which throws on null, and keeps the default.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (Rotate)Enum.ToObject(typeof(Rotate), value);
            }

            // Any int passes Enum.ToObject, so only this check catches unknown codes.
            if (!Enum.IsDefined(typeof(Rotate), retValue))
            {
                retValue = Rotate.kNoRotate;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, Rotate value, JsonSerializerOptions options)
        {
            // The integer is written unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
