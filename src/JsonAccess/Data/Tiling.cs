using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// Tiling options nested under the "tiling" key of a cut setting, with keys fixed by
    /// JsonPropertyName. Only IsTileAllSelected has a default, true. The other properties are false
    /// or 0 when their key is missing, and both size lists are null, not empty, so check them
    /// before indexing. TileBuildOrder is stored through its own converter.
    /// </summary>
    public class Tiling
    {
        /// <summary> タイリングチェック </summary>
        [JsonPropertyName("isTiling")]
        public bool IsTiling { get; set; }

        /// <summary> 全体幅 </summary>
        [JsonPropertyName("tileAllWidth")]
        public double TileAllWidth { get; set; }

        /// <summary> 全体高さ </summary>
        [JsonPropertyName("tileAllHeight")]
        public double TileAllHeight { get; set; }

        /// <summary> 行幅リスト </summary>
        [JsonPropertyName("tileLineWidthTbl")]
        public List<double> TileLineWidthTbl { get; set; }

        /// <summary> 行高リスト </summary>
        [JsonPropertyName("tileLineHeightTbl")]
        public List<double> TileLineHeightTbl { get; set; }

        /// <summary> サイズ表示 </summary>
        [JsonPropertyName("tileShowSize")]
        public bool TileShowSize { get; set; }

        /// <summary> タイルオーバーラップ </summary>
        [JsonPropertyName("tileOverlap")]
        public double TileOverlap { get; set; }

        /// <summary> 全選択 </summary>
        [JsonPropertyName("isTileAllSelected")]
        public bool IsTileAllSelected { get; set; } = true;

        /// <summary> 生成順 </summary>
        [JsonConverter(typeof(TileBuildOrderJsonConverter))]
        [JsonPropertyName("tileBuildOrder")]
        public TileBuildOrder TileBuildOrder { get; set; }

        /// <summary> マーク </summary>
        [JsonPropertyName("isTileMark")]
        public bool IsTileMark { get; set; }

        /// <summary> マークサイズ </summary>
        [JsonPropertyName("tileMarkSize")]
        public double TileMarkSize { get; set; }

        /// <summary> カットマージン </summary>
        [JsonPropertyName("tileCutMargin")]
        public double TileCutMargin { get; set; }
    }
}
