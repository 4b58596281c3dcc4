/*
 * Converts ModelType to and from its integer code, using kCGType for any code that no member
 * carries.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    public class ModelTypeJsonConverter : JsonConverter<ModelType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override ModelType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // There is no null branch, so the token must be a number; GetInt32 throws
            // InvalidOperationException on a JSON null or any non-number token.
            var value = reader.GetInt32();
            ModelType retValue = (ModelType)Enum.ToObject(typeof(ModelType), value);
            if (!Enum.IsDefined(typeof(ModelType), retValue))
            {
                retValue = ModelType.kCGType;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, ModelType value, JsonSerializerOptions options)
        {
            // The integer is written with no offset.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
