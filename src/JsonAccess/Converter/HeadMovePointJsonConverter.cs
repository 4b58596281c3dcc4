/*
 * Reads HeadMovePoint from its integer code with kHeadMoveOriginType as the fallback for null or
 * unknown codes. On write it collapses every value to one of two codes.
 */
using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Converter
{
    class HeadMovePointJsonConverter : JsonConverter<HeadMovePoint>
    {
        #region プロパティ
        #endregion

        #region 読み込みメソッド
        public override HeadMovePoint Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            HeadMovePoint retValue = HeadMovePoint.kHeadMoveOriginType;

            // Null arrives here for this value type; skipping GetInt32 avoids its exception and
            // keeps the origin default.
            if (reader.TokenType != JsonTokenType.Null)
            {
                var value = reader.GetInt32();
                retValue = (HeadMovePoint)Enum.ToObject(typeof(HeadMovePoint), value);
            }
            // This covers codes that Enum.ToObject accepted but no member carries.
            if (!Enum.IsDefined(typeof(HeadMovePoint), retValue))
            {
                retValue = HeadMovePoint.kHeadMoveOriginType;
            }
            return retValue;
        }
        #endregion

        #region 書き込みメソッド
        public override void Write(Utf8JsonWriter writer, HeadMovePoint value, JsonSerializerOptions options)
        {
            //セット原点はデータを合わせる為固定にする
            if(value != HeadMovePoint.kHeadMoveOriginType)
            {
                // Every value other than the origin type is saved as kHeadMoveMaxTypeW, so a file
                // written here reads back as only those two members.
                value = HeadMovePoint.kHeadMoveMaxTypeW;
            }
            writer.WriteNumberValue((int)value);
        }
        #endregion
    }
}
