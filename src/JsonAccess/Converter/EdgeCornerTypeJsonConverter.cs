/*
 * Maps EdgeCornerType to its integer code and back, falling back to kMinXMinY when the JSON holds
 * null or a code that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class EdgeCornerTypeJsonConverter : JsonConverter<EdgeCornerType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override EdgeCornerType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            EdgeCornerType retValue = EdgeCornerType.kMinXMinY;

            // A null token keeps the kMinXMinY default rather than reaching GetInt32, which would
            // throw.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (EdgeCornerType)Enum.ToObject(typeof(EdgeCornerType), value);
            }
            // Any integer survives Enum.ToObject, so undefined codes are caught here.
            if (!Enum.IsDefined(typeof(EdgeCornerType), retValue))
            {
                retValue = EdgeCornerType.kMinXMinY;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, EdgeCornerType value, JsonSerializerOptions options)
        {
            // The integer is written with no offset.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
