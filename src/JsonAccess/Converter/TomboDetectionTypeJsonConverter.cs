/*
 * Maps TomboDetectionType to its integer code and back, with kNomalTombo as the value for a JSON
 * null or a code that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class TomboDetectionTypeJsonConverter : JsonConverter<TomboDetectionType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override TomboDetectionType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            TomboDetectionType retValue = TomboDetectionType.kNomalTombo;

            // Null reaches this value-type converter; skipping GetInt32 avoids its exception and
            // keeps kNomalTombo.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (TomboDetectionType)Enum.ToObject(typeof(TomboDetectionType), value);
            }
            // This check is needed because Enum.ToObject does not reject unknown integers.
            if (!Enum.IsDefined(typeof(TomboDetectionType), retValue))
            {
                retValue = TomboDetectionType.kNomalTombo;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, TomboDetectionType value, JsonSerializerOptions options)
        {
            // The integer is written with no offset.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
