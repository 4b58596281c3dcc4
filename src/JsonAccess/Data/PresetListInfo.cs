/*
 * Holds one entry of a preset list as stored in JSON, mapping presetId, presetName and
 * favoriteType onto properties. favoriteType is read and written as an integer through
 * PresetTypeJsonConverter.
 */
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    public class PresetListInfo
    {
        /// <summary>
        /// プリセットマスターID
        /// </summary>
        [JsonPropertyName("presetId")]
        public string PresetID { get; set; } = string.Empty;

        /// <summary>
        /// プリセット名
        /// </summary>
        [JsonPropertyName("presetName")]
        public string PresetName { get; set; } = string.Empty;

        /// <summary>
        /// プリセット方式（カラー or ダイレクト）
        /// </summary>
        [JsonConverter(typeof(PresetTypeJsonConverter))]
        [JsonPropertyName("favoriteType")]
        public PresetType PresetType { get; set; }

        /// <summary>
        /// クローンする（ディープコピー）
        /// </summary>
        public PresetListInfo Clone()
        {
            // All three members are strings or an enum, and strings are immutable, so copying the
            // references is enough to keep the clone independent of the original.
            return new PresetListInfo()
            {
                PresetID = this.PresetID,
                PresetName = this.PresetName,
                PresetType = this.PresetType
            };
        }

    }
}
