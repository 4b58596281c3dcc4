/*
 * Converts ColorMode to and from a stored integer that is one higher than the enum value. A null
 * or unknown code reads as ColorMode.CMYK.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    public class ColorModeJsonConverter : JsonConverter<ColorMode>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override ColorMode Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            ColorMode retValue = ColorMode.CMYK;

            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                //データストアの定義と0
                if (value > 0)
                {
                    // Shifts the stored code down by one: stored 2 becomes 1. Stored 0 stays 0, so
                    // stored 0 and 1 both read as enum value 0.
                    value -= 1;
                }
                retValue = (ColorMode)Enum.ToObject(typeof(ColorMode), value);
            }

            // A code that is still past the last member after the shift falls back to CMYK.
            if (!Enum.IsDefined(typeof(ColorMode), retValue))
            {
                retValue = ColorMode.CMYK;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, ColorMode value, JsonSerializerOptions options)
        {
            //データストアの定義と0
            var storedValue = (int)value;
            // This is the inverse of the read shift: enum value 0 is written as 1 and 1 as 2.
            storedValue += 1;

            writer.WriteNumberValue(storedValue);
        }
        #endregion
    }
}
