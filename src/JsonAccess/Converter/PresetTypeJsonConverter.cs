/*
 * Maps PresetType to its integer code and back; PresetListInfo.PresetType uses it for
 * favoriteType. A null or unknown code reads as Color.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class PresetTypeJsonConverter : JsonConverter<PresetType>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override PresetType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            PresetType retValue = PresetType.Color;

            // A null token keeps the Color default, since GetInt32 would throw on it.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (PresetType)Enum.ToObject(typeof(PresetType), value);
            }
            // Integers outside the defined members pass Enum.ToObject, so they are replaced here.
            if (!Enum.IsDefined(typeof(PresetType), retValue))
            {
                retValue = PresetType.Color;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, PresetType value, JsonSerializerOptions options)
        {
            // The integer is written directly.
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
