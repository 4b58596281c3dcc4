using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// カット設定オプションを格納するクラス
    /// </summary>
    public class PlotOption
    {
        /// <summary>プロット順序並び替え有無</summary>
        [JsonPropertyName("isSort")]
        public bool IsSort { get; set; }

        /// <summary>プロット順序並び替え種別</summary>
        [JsonConverter(typeof(SortTypeJsonConverter))]
        [JsonPropertyName("sortType")]
        public SortType SortType { get; set; }

        /// <summary>開始位置変更後のソート機能 有無</summary>
        [JsonPropertyName("isSortChangeCutStart")]
        public bool IsSortChangeCutStart { get; set; }

        /// <summary>ヘッド移動位置設定</summary>
        [JsonPropertyName("headMove")]
        public HeadMove HeadMove { get; set; }

        /// <summary>開始位置設定 有無</summary>
        [JsonPropertyName("isOptimizeStart")]
        public bool IsOptimizeStart { get; set; }

        /// <summary>カット方向比較最適化 有無</summary>
        [JsonPropertyName("isOptimizeCutDirect")]
        public bool IsOptimizeCutDirect { get; set; }

        /// <summary>外周カットオプション</summary>
        [JsonPropertyName("plotEdge")]
        public PlotEdge PlotEdge { get; set; }

        /// <summary>反転カットオプション</summary>
        [JsonPropertyName("isReverseDirect")]
        public bool IsReverseDirect { get; set; }

        /// <summary>カット前吸着ON 有無</summary>
        [JsonPropertyName("isBeforeVacuumOn")]
        public bool IsBeforeVacuumOn { get; set; }

        /// <summary>カット後吸着OFF 有無</summary>
        [JsonPropertyName("isAfterVacuumOff")]
        public bool IsAfterVacuumOff { get; set; }

        /// <summary>カット前フィード</summary>
        [JsonPropertyName("isSheetFeed")]
        public bool IsSheetFeed { get; set; }

        /// <summary>自動カットオプション</summary>
        [JsonPropertyName("autoCut")]
        public AutoCut AutoCut { get; set; }

        /// <summary>長辺X分割カット</summary>
        [JsonPropertyName("longXDivitionCut")]
        public LongXDivitionCut LongXDivitionCut { get; set; }

        /// <summary>罫引き工具繰り返し 有無</summary>
        [JsonPropertyName("isRepeatCreasingTool")]
        public bool IsRepeatCreasingTool { get; set; }

        /// <summary>始終点補正ON有無</summary>
        [JsonPropertyName("isStartEndRevision")]
        public bool IsStartEndRevision { get; set; }

        /// <summary>マイクロジョイント 有無</summary>
        [JsonPropertyName("isMicroJoint")]
        public bool IsMicroJoint { get; set; }

        /// <summary>マイクロジョイント数</summary>
        [JsonPropertyName("jointNum")]
        public double JointNum { get; set; }

        /// <summary>マイクロジョイント長さ</summary>
        [JsonPropertyName("jointLength")]
        public double JointLength { get; set; }

        /// <summary>マイクロジョイント高さ</summary>
        [JsonPropertyName("jointHeight")]
        public double JointHeight { get; set; }

        /// <summary>マイクロジョイント一時停止 有無</summary>
        [JsonPropertyName("isJointPause")]
        public bool IsJointPause { get; set; }
    }

    /// <summary>
    /// ヘッド移動のオプションを格納するクラス
    /// </summary>
    public class HeadMove
    {
        /// <summary>ヘッド移動 有無</summary>
        [JsonPropertyName("isHeadMove")]
        public bool IsHeadMove { get; set; }

        /// <summary>ヘッド移動基準点（長辺基準）</summary>
        [JsonConverter(typeof(HeadMovePointJsonConverter))]
        [JsonPropertyName("headMoveWidthPoint")]
        public HeadMovePoint HeadMoveWidthPoint { get; set; }

        /// <summary>ヘッド移動間隔（長辺基準）[mm]</summary>
        [JsonPropertyName("headMoveWidthLen")]
        public double HeadMoveWidthLen { get; set; }

        /// <summary>ヘッド移動基準点（短辺基準）</summary>
        [JsonConverter(typeof(HeadMovePointJsonConverter))]
        [JsonPropertyName("headMoveHeightPoint")]
        public HeadMovePoint HeadMoveHeightPoint { get; set; }

        /// <summary>ヘッド移動間隔（短辺基準）[mm]</summary>
        [JsonPropertyName("headMoveHeightLen")]
        public double HeadMoveHeightLen { get; set; }

        /// <summary>ヘッド移動原点更新 有無</summary>
        [JsonPropertyName("isHeadMoveOriginUpdate")]
        public bool IsHeadMoveOriginUpdate { get; set; }
    }

    /// <summary>
    /// 外周カットのオプションを格納するクラス
    /// </summary>
    public class PlotEdge
    {
        /// <summary>外周カットモード ON/OFF</summary>
        [JsonPropertyName("isPlotEdgeMode")]
        public bool IsPlotEdgeMode { get; set; }

        /// <summary>外周カット角処理方法</summary>
        [JsonConverter(typeof(EdgeCornerTypeJsonConverter))]
        [JsonPropertyName("plotEdgeCornerType")]
        public EdgeCornerType PlotEdgeCornerType { get; set; }

        /// <summary>外周カット種類</summary>
        [JsonConverter(typeof(EdgeProcTypeJsonConverter))]
        [JsonPropertyName("plotEdgeProcType")]
        public EdgeProcType PlotEdgeProcType { get; set; }
    }

    /// <summary>
    /// 自動カットのオプションを格納するクラス
    /// </summary>
    public class AutoCut
    {
        /// <summary>自動カットON/OFF</summary>
        [JsonPropertyName("isAutoCut")]
        public bool IsAutoCut { get; set; }

        /// <summary>自動カットサイズ</summary>
        [JsonPropertyName("autoCutSize")]
        public double AutoCutSize { get; set; }

        /// <summary>小物詳細カット有無</summary>
        [JsonPropertyName("isAutoCutDetailCut")]
        public bool IsAutoCutDetailCut { get; set; }
    }

    /// <summary>
    /// 長辺X分割カットのオプションを格納するクラス
    /// </summary>
    public class LongXDivitionCut
    {
        /// <summary>長辺X分割カット ON/OFF</summary>
        [JsonPropertyName("isLongXDivisionCut")]
        public bool IsLongXDivisionCut { get; set; }

        /// <summary>分断バー長さ[mm]</summary>
        [JsonPropertyName("longXDivDivisionLeng")]
        public double LongXDivDivisionLeng { get; set; }

        /// <summary>クロスカット長さ[mm]</summary>
        [JsonPropertyName("longXDivCrossCutLeng")]
        public double LongXDivCrossCutLeng { get; set; }

        /// <summary>長辺X分割カット後 原点更新有無</summary>
        [JsonPropertyName("isLongXDivOriginRenewal")]
        public bool IsLongXDivOriginRenewal { get; set; }

        /// <summary>長辺X分割カット後 原点更新の幅ずらし量</summary>
        [JsonPropertyName("longXDivWidthAdder")]
        public double LongXDivWidthAdder { get; set; }
    }
}
