/*
 * Turns any scalar JSON value into a string property on read, and writes the string back as a JSON
 * string. Null and empty text both read as Common.Const.NO_DATA, so callers get that marker
 * instead of null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    public class AnyTypeToStringConverter : JsonConverter<string>
    {
        #region プロパティ
        #endregion

        // Without this the serializer leaves a JSON null as null and never calls Read for it.
        public override bool HandleNull => true;

        #region 読み込みメソッド
        public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                // This branch is reached only because HandleNull is true.
                return Common.Const.NO_DATA;
            }
            if (reader.TokenType == JsonTokenType.String)
            {
                //Stringで取得
                var text = reader.GetString();
                if (!string.IsNullOrEmpty( text))
                {
                    return text;
                }
                else
                {
                    // An empty string is treated the same as a JSON null.
                    return Common.Const.NO_DATA;
                }
            }
            // Numbers pass through double and are formatted with the current culture, so 12 reads
            // as "12" and 2.50 as "2.5".
            if(reader.TokenType == JsonTokenType.Number)
            {
                //doubleで取得
                return reader.GetDouble().ToString();
            }
            if(reader.TokenType == JsonTokenType.True)
            {
                return "true";
            }
            if (reader.TokenType == JsonTokenType.False)
            {
                return "false";
            }
            // Objects, arrays and every other token are rejected.
            throw new JsonException($"Unexpected token {reader.TokenType}");
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
        {
            // Output is always a JSON string, so a value read from the number 12 is written back
            // as "12".
            writer.WriteStringValue(value);
        }
        #endregion
    }


}
