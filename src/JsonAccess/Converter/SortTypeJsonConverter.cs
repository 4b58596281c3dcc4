/*
 * Maps SortType to its integer code and back. kSortEach stands in for a JSON null or a code that
 * no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class SortTypeJsonConverter : JsonConverter<SortType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override SortType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            SortType retValue = SortType.kSortEach;

            // Null keeps kSortEach; GetInt32 would throw on the null token.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (SortType)Enum.ToObject(typeof(SortType), value);
            }
            // Enum.ToObject wraps any integer, so undefined codes fall back here.
            if (!Enum.IsDefined(typeof(SortType), retValue))
            {
                retValue = SortType.kSortEach;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, SortType value, JsonSerializerOptions options)
        {
            // The integer is written directly, with no offset.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
