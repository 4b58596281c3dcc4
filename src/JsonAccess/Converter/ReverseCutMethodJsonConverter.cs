/*
 * Maps ReverseCutMethod to its integer code and back, with kNoSelect used when the JSON holds null
 * or a code that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class ReverseCutMethodJsonConverter : JsonConverter<ReverseCutMethod>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override ReverseCutMethod Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            ReverseCutMethod retValue = ReverseCutMethod.kNoSelect;

            // Null is passed to this value-type converter; the guard keeps GetInt32 from throwing
            // and leaves kNoSelect.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (ReverseCutMethod)Enum.ToObject(typeof(ReverseCutMethod), value);
            }
            // Enum.ToObject does not check membership, so undefined codes become kNoSelect here.
            if (!Enum.IsDefined(typeof(ReverseCutMethod), retValue))
            {
                retValue = ReverseCutMethod.kNoSelect;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, ReverseCutMethod value, JsonSerializerOptions options)
        {
            // The integer is written with no shift.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
