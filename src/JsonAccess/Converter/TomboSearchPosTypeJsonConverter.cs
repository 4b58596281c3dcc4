/*
 * Converts TomboSearchPosType between the enum and the integer code stored in JSON. The integer is
 * written without any offset.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    /// <summary>
    /// Maps the numeric JSON code to TomboSearchPosType. A null or unknown code reads as
    /// RollInOutTomboSearchType.
    /// </summary>
    class TomboSearchPosTypeJsonConverter : JsonConverter<TomboSearchPosType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override TomboSearchPosType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            TomboSearchPosType retValue = TomboSearchPosType.RollInOutTomboSearchType;

            // This guard is needed because null reaches Read for a value type. Any other token
            // must be a number that fits in Int32, or GetInt32 throws InvalidOperationException.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (TomboSearchPosType)Enum.ToObject(typeof(TomboSearchPosType), value);
            }
            // Enum.ToObject produces a value even for integers that no member carries, so the
            // RollInOutTomboSearchType fallback is applied here.
            if (!Enum.IsDefined(typeof(TomboSearchPosType), retValue))
            {
                retValue = TomboSearchPosType.RollInOutTomboSearchType;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, TomboSearchPosType value, JsonSerializerOptions options)
        {
            // The enum's integer is written directly, so defined codes are saved back unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
