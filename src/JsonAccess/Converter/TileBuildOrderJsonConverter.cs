/*
 * Maps TileBuildOrder to its integer code and back. kLbRbLtRtOrder is used for a JSON null or a
 * code that no member carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class TileBuildOrderJsonConverter : JsonConverter<TileBuildOrder>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override TileBuildOrder Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            TileBuildOrder retValue = TileBuildOrder.kLbRbLtRtOrder;

            // A null token keeps the default rather than reaching GetInt32, which throws on null.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (TileBuildOrder)Enum.ToObject(typeof(TileBuildOrder), value);
            }
            // Enum.ToObject accepts integers that no member carries, so they are replaced here.
            if (!Enum.IsDefined(typeof(TileBuildOrder), retValue))
            {
                retValue = TileBuildOrder.kLbRbLtRtOrder;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, TileBuildOrder value, JsonSerializerOptions options)
        {
            // The integer is written unchanged.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
