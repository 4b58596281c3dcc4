/*
 * Converts TomboSearchPos between the enum and the integer code stored in JSON, reading with a
 * fallback and writing the value with no offset.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    /// <summary>
    /// Maps the numeric JSON code to TomboSearchPos. A null or unknown code reads as
    /// kTomboSearch4.
    /// </summary>
    class TomboSearchPosJsonConverter : JsonConverter<TomboSearchPos>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override TomboSearchPos Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            TomboSearchPos retValue = TomboSearchPos.kTomboSearch4;

            // Any token other than null must be a number that fits in Int32; GetInt32 throws
            // InvalidOperationException for a quoted number or other non-numeric token.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (TomboSearchPos)Enum.ToObject(typeof(TomboSearchPos), value);
            }
            // Enum.ToObject casts any integer without checking it, so this check is what applies
            // the kTomboSearch4 fallback.
            if (!Enum.IsDefined(typeof(TomboSearchPos), retValue))
            {
                retValue = TomboSearchPos.kTomboSearch4;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, TomboSearchPos value, JsonSerializerOptions options)
        {
            // Written as the plain integer, so any defined code read here is saved back as the
            // same number.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
