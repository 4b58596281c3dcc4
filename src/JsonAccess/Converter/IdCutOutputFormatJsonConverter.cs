/*
 * Maps IdCutOutputFormat to its integer code and back. A null or a code that no member carries
 * reads as kOutputEPS.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class IdCutOutputFormatJsonConverter : JsonConverter<IdCutOutputFormat>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override IdCutOutputFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            IdCutOutputFormat retValue = IdCutOutputFormat.kOutputEPS;

            // A null token keeps kOutputEPS; GetInt32 would throw on it.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (IdCutOutputFormat)Enum.ToObject(typeof(IdCutOutputFormat), value);
            }
            // Enum.ToObject does not validate, so undefined integers are replaced with kOutputEPS
            // here.
            if (!Enum.IsDefined(typeof(IdCutOutputFormat), retValue))
            {
                retValue = IdCutOutputFormat.kOutputEPS;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, IdCutOutputFormat value, JsonSerializerOptions options)
        {
            // Written as the plain integer, so codes read here come back the same.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
