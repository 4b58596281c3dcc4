/*
 * Holds the favorites JSON document: a schema version, a caution value, and color and layer
 * favorites for tool and condition. Reading, writing and string output all pass
 * FavoriteJsonContext.Default to JsonAccessor or the base class.
 */
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    public class FavoriteJson : JsonDataBase
    {
        #region Property
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty;
        /// <summary>
        /// Caution is read and written by CautionTypeJsonConverter rather than the serializer's
        /// default handling for its type.
        /// </summary>
        [JsonConverter(typeof(CautionTypeJsonConverter)), JsonPropertyName("caution")]
        public CautionType Caution { get; set; }
        [JsonPropertyName("colorTool")]
        public ColorFavorite ColorTool { get; set; }
        [JsonPropertyName("colorCondition")]
        public ColorFavorite ColorCondition { get; set; }
        [JsonPropertyName("layerTool")]
        public LayerFavorite LayerTool { get; set; }
        [JsonPropertyName("layerCondition")]
        public LayerFavorite LayerCondition { get; set; }
        #endregion

        #region Method
        /// <summary>ファイルの読み込み(.json)</summary>
        public static FavoriteJson? ReadFromJson(string jsonPath) => JsonAccessor.Read<FavoriteJson>(jsonPath, FavoriteJsonContext.Default);
        /// <summary>ファイルの書き込み(.json)</summary>
        public override bool WriteToJson(string jsonPath) => base.WriteToJson(jsonPath, FavoriteJsonContext.Default);
        /// <summary>JSON文字列の取得</summary>
        public override string GetJsonString() => base.GetJsonString(FavoriteJsonContext.Default);
        #endregion

        #region Constructor
        public FavoriteJson()
        {
            // New objects start at the current schema version; on reading, a "schemaVersion" value
            // in the file replaces it.
            FileVersion = Const.FAVORITE_SCHEMA_VERSION;
        }
        #endregion
    }
}
