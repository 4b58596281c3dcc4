using CutSettingTool.Common;
using System.Collections.Generic;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// プロットカット条件
    /// </summary>
    public class PlotCutCondition
    {
        /// <summary>
        /// カット順
        /// </summary>
        public List<double> Sequence { get; set; }
        /// <summary>
        /// LeadIn
        /// </summary>
        public List<double> Lead { get; set; }
        /// <summary>
        /// LeadOut
        /// </summary>
        public List<double> LeadOut { get; set; }
        /// <summary>
        /// LeadIn方向
        /// </summary>
        public List<int> LeadDir { get; set; }
        /// <summary>
        /// LeadOut方向
        /// </summary>
        public List<int> LeadOutDir { get; set; }
        /// <summary>
        /// AreaSort (true: use, false: not use)
        /// </summary>
        public List<bool> AreaSort { get; set; }
        /// <summary>
        /// Sort
        /// </summary>
        public List<double> Sort { get; set; }
        /// <summary>
        /// ソートDir
        /// </summary>
        public List<int> SortDir { get; set; }
        /// <summary>
        /// Gear比率（尻Cut）(0～100[%])
        /// </summary>
        public List<double> GearRatioShriCut { get; set; }
        /// <summary>
        /// Gear選択（頭Cut）
        /// </summary>
        public List<bool> GearSelectHeadCut { get; set; }
        /// <summary>
        /// MagicNumberが有効なカットのみ実施するか
        /// </summary>
        public bool IsExecuteValidTaskOnly { get; set; } = false;
        /// <summary>
        /// カット順序のみ変更するか
        /// </summary>
        public bool IsExecuteOnlyCutOrder { get; set; } = false;
        /// <summary>
        /// X方向長尺分割カット使用情報
        /// </summary>
        public LongXDivitionCut LongXDivitionCut { get; set;}
        /// <summary>
        /// ヘッドずらし情報
        /// </summary>
        public HeadMove HeadMove { get; set; }
    }
}
