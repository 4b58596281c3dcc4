/*
 * Converts the app's enums to display text for the UI. Unit gets fixed unit labels. HeadMovePoint
 * gets localized labels and can also be parsed back from them. Each OutputConditionItem is mapped
 * to a caption from Common.Resouce. A value that a switch does not list falls through to default
 * and yields an empty string, never null.
 */
namespace CutSettingTool.Common
{
    public static class UnitEnum
    {
        /// <summary>
        /// Returns "mm" or "Inch". Any other value, such as an integer cast to Unit, returns an
        /// empty string.
        /// </summary>
        public static string ToStr(this Unit unit)
        {
            string ret = string.Empty;
            switch (unit)
            {
                case Unit.Mm:
                    ret = "mm";
                    break;
                case Unit.Inch:
                    ret = "Inch";
                    break;
                default:
                    break;
            }
            return ret;
        }
    }
    public static class HeadMovePointEnum
    {
        /// <summary>
        /// Each label comes from Translate.LocalizationManager.GetString with a fixed key, so the
        /// text is whatever that lookup returns at the time of the call. Values outside the three
        /// members give an empty string.
        /// </summary>
        public static string ToStr(this HeadMovePoint headMovePoint)
        {
            string ret = string.Empty;
            switch (headMovePoint)
            {
                case HeadMovePoint.kHeadMoveOriginType:
                    ret = Translate.LocalizationManager.GetString("HeadMoveOriginType");
                    break;
                case HeadMovePoint.kHeadMoveMaxTypeW:
                    ret = Translate.LocalizationManager.GetString("HeadMoveMaxTypeW");
                    break;
                case HeadMovePoint.kHeadMoveMaxTypeH:
                    ret = Translate.LocalizationManager.GetString("HeadMoveMaxTypeH");
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Reverse of ToStr: the input is compared with the current localized W and H labels. Any
        /// other input maps to kHeadMoveOriginType, so parsing never fails. That includes the
        /// origin label, an empty string, null or unknown text. A label made under one localization
        /// and parsed under another also falls back to the origin value.
        /// </summary>
        public static HeadMovePoint FromStr(string str)
        {
            var ret = HeadMovePoint.kHeadMoveOriginType;
            string s = string.Empty;
            string h = string.Empty;

            s = Translate.LocalizationManager.GetString("HeadMoveMaxTypeW");
            h = Translate.LocalizationManager.GetString("HeadMoveMaxTypeH");
            // W is tested first, so if both lookups returned the same text the result would be
            // kHeadMoveMaxTypeW.
            if (str == s)
            {
                ret = HeadMovePoint.kHeadMoveMaxTypeW;
            }
            else if (str == h)
            {
                ret = HeadMovePoint.kHeadMoveMaxTypeH;
            }
            else
            {
                ret = HeadMovePoint.kHeadMoveOriginType;
            }
            return ret;
        }
    }

    public static class Extensions
    {
        /// <summary>
        /// Maps each condition item to its caption from Common.Resouce. Every member of
        /// OutputConditionItem has a case, so the default branch and its empty string are reached
        /// only for values outside the enum. Sub-items such as FluteDirection_ZPos get their own
        /// captions, separate from group captions like FluteDirection.
        /// </summary>
        public static string ToStr(this OutputConditionItem item)
        {
            string str = string.Empty;
            switch (item)
            {
                case OutputConditionItem.Station:
                    str = Common.Resouce.Station;
                    break;
                case OutputConditionItem.Tool:
                    str = Common.Resouce.Tool;
                    break;
                case OutputConditionItem.WorkThickness:
                    str = Common.Resouce.WorkThickness;
                    break;
                case OutputConditionItem.Speed:
                    str = Common.Resouce.Speed;
                    break;
                case OutputConditionItem.ZPos:
                    str = Common.Resouce.ZPosition;
                    break;
                case OutputConditionItem.Pressure:
                    str = Common.Resouce.Pressure;
                    break;
                case OutputConditionItem.FluteDirection:
                    str = Common.Resouce.FluteDirection;
                    break;
                case OutputConditionItem.FluteDirection_ZPos:
                    str = Common.Resouce.ZPositionPaperWDirection;
                    break;
                case OutputConditionItem.FluteDirection_Pressure:
                    str = Common.Resouce.PressureLevelPaperWDirection;
                    break;
                case OutputConditionItem.FluteDirection_Angle:
                    str = Common.Resouce.Angle;
                    break;
                case OutputConditionItem.PerforatedCut:
                    str = Common.Resouce.PerforatedCut;
                    break;
                case OutputConditionItem.PerforatedCut_LineType:
                    str = Common.Resouce.LineType;
                    break;
                case OutputConditionItem.PerforatedCut_A:
                    str = Common.Resouce.ALineLength;
                    break;
                case OutputConditionItem.PerforatedCut_B:
                    str = Common.Resouce.BLineLength;
                    break;
                case OutputConditionItem.PerforatedCut_C:
                    str = Common.Resouce.CSpacing;
                    break;
                case OutputConditionItem.VCut:
                    str = Common.Resouce.VCut;
                    break;
                case OutputConditionItem.VCut_Method:
                    str = Common.Resouce.VCutMethod;
                    break;
                case OutputConditionItem.VCut_Zammount:
                    str = Common.Resouce.VCutZRemaining;
                    break;
                case OutputConditionItem.VCut_FoldWidth:
                    str = Common.Resouce.VCutFoldingWidth;
                    break;
                // The ThetaCorrection group is the group caption followed by one caption per
                // radius band, from R5VCut up to R100Over.
                case OutputConditionItem.ThetaCorrection:
                    str = Common.Resouce.CircleVCutCorrection;
                    break;
                case OutputConditionItem.ThetaCorrection_R5VCut:
                    str = Common.Resouce.R0To5;
                    break;
                case OutputConditionItem.ThetaCorrection_R5to10:
                    str = Common.Resouce.R5To10;
                    break;
                case OutputConditionItem.ThetaCorrection_R10to15:
                    str = Common.Resouce.R10To15;
                    break;
                case OutputConditionItem.ThetaCorrection_R15to20:
                    str = Common.Resouce.R15To20;
                    break;
                case OutputConditionItem.ThetaCorrection_R20to50:
                    str = Common.Resouce.R20To50;
                    break;
                case OutputConditionItem.ThetaCorrection_R50to100:
                    str = Common.Resouce.R50To100;
                    break;
                case OutputConditionItem.ThetaCorrection_R100Over:
                    str = Common.Resouce.R100Over;
                    break;
                // The LineAutoCut group follows the same pattern: a group caption, then one
                // caption for each of its five settings.
                case OutputConditionItem.LineAutoCut:
                    str = Common.Resouce.AutLineSplitting;
                    break;
                case OutputConditionItem.LineAutoCut_Method:
                    str = Common.Resouce.SplitMethod;
                    break;
                case OutputConditionItem.LineAutoCut_MinLineLen:
                    str = Common.Resouce.MinLineLength;
                    break;
                case OutputConditionItem.LineAutoCut_MinLineAng:
                    str = Common.Resouce.MinLineAngle;
                    break;
                case OutputConditionItem.LineAutoCut_SplitPoint:
                    str = Common.Resouce.SplitBasePoint;
                    break;
                case OutputConditionItem.LineAutoCut_SplitPosi:
                    str = Common.Resouce.SplitPosition;
                    break;
                default:
                    break;
            }
            return str;
        }
    }
}
