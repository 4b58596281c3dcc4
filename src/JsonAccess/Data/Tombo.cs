using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;


namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// トンボのオプションを格納するクラス
    /// </summary>
    public class Tombo
    {
        /// <summary>トンボモード 有無</summary>
        [JsonPropertyName("isTomboMode")]
        public bool IsTomboMode { get; set; }

        /// <summary>トンボ位置取得形式</summary>
        [JsonConverter(typeof(TomboDetectionTypeJsonConverter))]
        [JsonPropertyName("tomboDetectionType")]
        public TomboDetectionType TomboDetectionType { get; set; }

        /// <summary>トンボパターン探索 有無</summary>
        [JsonPropertyName("isPatternTombo")]
        public bool IsPatternTombo { get; set; }

        /// <summary>トンボ繰り返し種別</summary>
        [JsonConverter(typeof(TomboRepeatTypeJsonConverter))]
        [JsonPropertyName("tomboRepeatType")]
        public TomboRepeatType TomboRepeatType { get; set; }

        /// <summary>トンボ探索位置</summary>
        [JsonConverter(typeof(TomboSearchPosJsonConverter))]
        [JsonPropertyName("tomboFirstSearchPos")]
        public TomboSearchPos TomboFirstSearchPos { get; set; }

        /// <summary>トンボ探索位置_連続検知</summary>
        [JsonConverter(typeof(TomboSearchPosJsonConverter))]
        [JsonPropertyName("tomboContSearchPos")]
        public TomboSearchPos TomboContSearchPos { get; set; }

        /// <summary>罫教示探索位置</summary>
        [JsonConverter(typeof(TomboSearchPosJsonConverter))]
        [JsonPropertyName("teachingSearchPos")]
        public TomboSearchPos TeachingSearchPos { get; set; }

        /// <summary>反転トンボ 有無</summary>
        [JsonPropertyName("isReverseCut")]
        public bool IsReverseCut { get; set; }

        /// <summary>反転方法</summary>
        [JsonConverter(typeof(ReverseCutMethodJsonConverter))]
        [JsonPropertyName("reverseCutMethod")]
        public ReverseCutMethod ReverseCutMethod { get; set; }

        /// <summary>在版ごとに反転ON 有無</summary>
        [JsonPropertyName("isMultiCopyReverseCut")]
        public bool IsMultiCopyReverseCut { get; set; }

        /// <summary>トンボ辺保証モード 有無</summary>
        [JsonPropertyName("isTomboEdgeMode")]
        public bool IsTomboEdgeMode { get; set; }

        /// <summary>トンボ用角処理</summary>
        [JsonConverter(typeof(EdgeCornerTypeJsonConverter))]
        [JsonPropertyName("tomboEdgeCornerType")]
        public EdgeCornerType TomboEdgeCornerType { get; set; }

        /// <summary>トンボ用の切り方</summary>
        [JsonConverter(typeof(EdgeProcTypeJsonConverter))]
        [JsonPropertyName("tomboEdgeProcType")]
        public EdgeProcType TomboEdgeProcType { get; set; }

        /// <summary>トンボ用_連続検知のトンボレイヤ名</summary>
        [JsonPropertyName("tomboLayerName")]
        public string TomboLayerName { get; set; } = string.Empty;

        /// <summary>トンボサイズ調整</summary>
        [JsonPropertyName("isTomboSizeAdjust")]
        public bool IsTomboSizeAdjust { get; set; } = true;

        /// <summary>罫教示オフセット [mm]</summary>
        [JsonPropertyName("teachingOffset")]
        public double TeachingOffset { get; set; }

        /// <summary>罫教示 折線全数</summary>
        [JsonPropertyName("isTeachingAllFirst")]
        public bool IsTeachingAllFirst { get; set; }
    }
}
