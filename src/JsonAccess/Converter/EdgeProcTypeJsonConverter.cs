/*
 * Maps EdgeProcType to its integer code and back, with kEdgeDetProcXYCType standing in for null or
 * for a code that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class EdgeProcTypeJsonConverter : JsonConverter<EdgeProcType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override EdgeProcType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            EdgeProcType retValue = EdgeProcType.kEdgeDetProcXYCType;

            // A null token skips GetInt32, which would throw on it, and keeps the default.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (EdgeProcType)Enum.ToObject(typeof(EdgeProcType), value);
            }
            // Enum.ToObject wraps any integer, so this check is what rejects unknown codes.
            if (!Enum.IsDefined(typeof(EdgeProcType), retValue))
            {
                retValue = EdgeProcType.kEdgeDetProcXYCType;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, EdgeProcType value, JsonSerializerOptions options)
        {
            // The integer is written unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
