namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// X方向長尺分割カットクラス
    /// </summary>
    public class LongXDivitionCut
    {
        /// <summary>
        /// X方向長尺分割カット
        /// </summary>
        public bool IsLongXDivisionCut
        {
            // A preset saved without this key reads back as false, so division cutting stays off.
            get; set;
        }
        /// <summary>
        /// X方向長尺分割カット分割長
        /// </summary>
        public double LongXDivDivisionLeng
        {
            get; set;
        }
        /// <summary>
        /// X方向長尺分割カット捨て幅(クロスカット長).
        /// </summary>
        public double LongXDivCrossCutLeng
        {
            get; set;
        }
        /// <summary>
        /// (X方向長尺分割カット)原点更新の有無.
        /// </summary>
        public bool IsLongXDivOriginRenewal
        {
            get; set;
        }
        /// <summary>
        /// (X方向長尺分割カット幅広がり)<br/>
        /// (更新原点に対して、カット幅を拡げる量)
        /// </summary>
        public double LongXDivWidthAdder
        {
            // Left at 0 when the JSON omits it, which adds nothing to the cut width.
            get; set;
        }

    }
}
