/*
 * Holds the user-facing texts of the tool as static strings, each read once through
 * LocalizationManager.GetString by a key that usually matches the field name. Menu, dialog,
 * cut-setting and message texts are localized. The CMYK and RGB color labels are fixed literals in
 * the same "C=.. M=.. Y=.. K=.." and "R=.. G=.. B=.." layout that Utility builds for color names.
 * Code elsewhere reads these fields directly, such as Utility.GetColorName returning Color_None,
 * so renaming a field breaks those callers.
 */
using CutSettingTool.Translate;

namespace CutSettingTool.Common 
{
    /// <summary>
    /// リソース参照クラス
    /// </summary>
    internal class Resouce
    {
        /// <summary>
        /// Static readonly initializers run once, in text order, when the class is first used, so
        /// each field keeps the text GetString returned at that moment. Anything GetString would
        /// return later is not seen. If any initializer throws, the failure surfaces as a
        /// TypeInitializationException on every access to the class.
        /// </summary>
        public static readonly string New = LocalizationManager.GetString("New");

        public static readonly string Inport = LocalizationManager.GetString("Inport");

        public static readonly string InportFavorites = LocalizationManager.GetString("InportFavorites");

        /// <summary>
        /// The key differs from the field name here ("Color_LoadFavorites" for LoadFavorites, and
        /// "Color_LoadDesignData" below), so search by key, not by field name, when tracing a text
        /// to its resource entry.
        /// </summary>
        public static readonly string LoadFavorites = LocalizationManager.GetString("Color_LoadFavorites");

        public static readonly string LoadDesignData = LocalizationManager.GetString("Color_LoadDesignData");

        public static readonly string Export = LocalizationManager.GetString("Export");

        public static readonly string SelectAll = LocalizationManager.GetString("SelectAll");

        public static readonly string DeselectAll = LocalizationManager.GetString("DeselectAll");

        public static readonly string Edit = LocalizationManager.GetString("Edit");

        public static readonly string NameChange = LocalizationManager.GetString("NameChange");

        public static readonly string Delete = LocalizationManager.GetString("Delete");

        public static readonly string Copy = LocalizationManager.GetString("Copy");

        public static readonly string CopyOriginal = LocalizationManager.GetString("CopyOriginal");

        public static readonly string PresetName = LocalizationManager.GetString("PresetName");

        public static readonly string Cancel = LocalizationManager.GetString("Cancel");

        public static readonly string LayerDelete = LocalizationManager.GetString("LayerDelete");

        public static readonly string LayerName = LocalizationManager.GetString("LayerName");

        public static readonly string LayerNameChange = LocalizationManager.GetString("LayerNameChange");

        public static readonly string ColorChange = LocalizationManager.GetString("ColorChange");

        public static readonly string ViewOutputConditions = LocalizationManager.GetString("ViewOutputConditions");

        public static readonly string NameNotSet = LocalizationManager.GetString("NameNotSet");

        public static readonly string LayerSetting = LocalizationManager.GetString("LayerSetting");

        public static readonly string DefaultColorSet = LocalizationManager.GetString("DefaultColorSet");
        
        #region Color

        /// <summary>
        /// These four fields are the texts for adding, editing, deleting and selecting colors. A
        /// second region with the same name further down holds the color-name labels.
        /// </summary>
        public static readonly string AddColor = LocalizationManager.GetString("AddColor");

        public static readonly string EditColor = LocalizationManager.GetString("EditColor");

        public static readonly string DeleteColor = LocalizationManager.GetString("DeleteColor");

        public static readonly string SelectColor = LocalizationManager.GetString("SelectColor");
        
        #endregion 
        #region cutsetting

        /// <summary>
        /// Field labels of the cut-setting screen. Each field looks up a key spelled exactly like
        /// the field name, including AutLineSplitting and the R0To5 … R100Over group, so adding a
        /// field here needs a matching key in the localization resources.
        /// </summary>
        public static readonly string Color = LocalizationManager.GetString("Color");

        public static readonly string Layer = LocalizationManager.GetString("Layer");

        public static readonly string Add = LocalizationManager.GetString("Add");

        public static readonly string NumOfTimesCut = LocalizationManager.GetString("NumOfTimesCut");

        public static readonly string Station = LocalizationManager.GetString("Station");

        public static readonly string Tool = LocalizationManager.GetString("Tool");

        public static readonly string WorkThickness = LocalizationManager.GetString("WorkThickness");

        public static readonly string Speed = LocalizationManager.GetString("Speed");

        public static readonly string ZPosition = LocalizationManager.GetString("ZPosition");

        public static readonly string Pressure = LocalizationManager.GetString("Pressure");

        public static readonly string FluteDirection = LocalizationManager.GetString("FluteDirection");

        public static readonly string ZPositionPaperWDirection = LocalizationManager.GetString("ZPositionPaperWDirection");

        public static readonly string PressureLevelPaperWDirection = LocalizationManager.GetString("PressureLevelPaperWDirection");

        public static readonly string Angle = LocalizationManager.GetString("Angle");

        public static readonly string PerforatedCut = LocalizationManager.GetString("PerforatedCut");

        public static readonly string LineType = LocalizationManager.GetString("LineType");

        public static readonly string ALineLength = LocalizationManager.GetString("ALineLength");

        public static readonly string BLineLength = LocalizationManager.GetString("BLineLength");

        public static readonly string CSpacing = LocalizationManager.GetString("CSpacing");

        public static readonly string VCut = LocalizationManager.GetString("VCut");

        public static readonly string VCutMethod = LocalizationManager.GetString("VCutMethod");

        public static readonly string VCutZRemaining = LocalizationManager.GetString("VCutZRemaining");

        public static readonly string VCutFoldingWidth = LocalizationManager.GetString("VCutFoldingWidth");

        public static readonly string CircleVCutCorrection = LocalizationManager.GetString("CircleVCutCorrection");

        public static readonly string R0To5 = LocalizationManager.GetString("R0To5");

        public static readonly string R5To10 = LocalizationManager.GetString("R5To10");

        public static readonly string R10To15 = LocalizationManager.GetString("R10To15");

        public static readonly string R15To20 = LocalizationManager.GetString("R15To20");

        public static readonly string R20To50 = LocalizationManager.GetString("R20To50");

        public static readonly string R50To100 = LocalizationManager.GetString("R50To100");

        public static readonly string R100Over = LocalizationManager.GetString("R100Over");

        public static readonly string AutLineSplitting = LocalizationManager.GetString("AutLineSplitting");

        public static readonly string SplitMethod = LocalizationManager.GetString("SplitMethod");

        public static readonly string MinLineLength = LocalizationManager.GetString("MinLineLength");

        public static readonly string MinLineAngle = LocalizationManager.GetString("MinLineAngle");

        public static readonly string SplitBasePoint = LocalizationManager.GetString("SplitBasePoint");

        public static readonly string SplitPosition = LocalizationManager.GetString("SplitPosition");
        #endregion

        #region Color

        /// <summary>
        /// Color_None is also what Utility.GetColorName returns for a missing item or an item with
        /// no Color.
        /// </summary>
        public static readonly string Color_None = LocalizationManager.GetString("Color_None");

        /// <summary>
        /// The key is "CutContour", without the "Color_" prefix the field name carries, unlike
        /// Color_None and Color_Custom beside it.
        /// </summary>
        public static readonly string Color_CutContour = LocalizationManager.GetString("CutContour");

        public static readonly string Color_Custom = LocalizationManager.GetString("Color_Custom");

        /// <summary>
        /// These literals are not localized and must keep this exact spacing and "=" layout.
        /// Utility.GetColorName formats a non-custom CMYK color as $"C={C} M={M} Y={Y} K={K}", so
        /// an item with C=0, M=0, Y=0, K=100 yields a string equal to this field, and string
        /// comparisons against these fields depend on that.
        /// </summary>
        public static readonly string C0M0Y0K100 = "C=0 M=0 Y=0 K=100";

        public static readonly string C0M100Y100K0 = "C=0 M=100 Y=100 K=0";

        public static readonly string C0M0Y100K0 = "C=0 M=0 Y=100 K=0";

        public static readonly string C100M0Y100K0 = "C=100 M=0 Y=100 K=0";

        public static readonly string C100M0Y0K0 = "C=100 M=0 Y=0 K=0";

        public static readonly string C100M100Y0K0 = "C=100 M=100 Y=0 K=0";

        public static readonly string C0M100Y0K0 = "C=0 M=100 Y=0 K=0";

        /// <summary>
        /// Same layout as Utility.GetColorName in RGB mode and Utility.GetColorNameRGB ("R={R}
        /// G={G} B={B}"), so a string built there only equals one of these labels when its three
        /// channel numbers are the same as the ones written here.
        /// </summary>
        public static readonly string R0G0B0 = "R=0 G=0 B=0";

        public static readonly string R100G0B0 = "R=100 G=0 B=0";

        public static readonly string R100G100B0 = "R=100 G=100 B=0";

        public static readonly string R0G100B0 = "R=0 G=100 B=0";

        public static readonly string R0G100B100 = "R=0 G=100 B=100";

        public static readonly string R0G0B100 = "R=0 G=0 B=100";

        public static readonly string R100G0B100 = "R=100 G=0 B=100";
        #endregion

        #region Message

        /// <summary>
        /// レイヤー削除
        /// </summary>
        public static readonly string QMsgLayerDelete = LocalizationManager.GetString("Q_DeleteLayer");

        /// <summary>
        /// 削除確認
        /// </summary>
        public static readonly string QMsgDeleteIt = LocalizationManager.GetString("Q_DeleteIt");

        /// <summary>
        /// 全てのレイヤー削除
        /// </summary>
        public static readonly string QMsgDeleteAllLayer = LocalizationManager.GetString("Q_DeleteAllLayer");

        /// <summary>
        /// プリセット削除
        /// </summary>
        public static readonly string QMsgPresetDelete = LocalizationManager.GetString("Q_PresetDelete");

        /// <summary>
        /// レイヤー生成
        /// </summary>
        public static readonly string MMsgCreateLayers = LocalizationManager.GetString("M_CreateLayers");

        /// <summary>
        /// 未設定
        /// </summary>
        public static readonly string MMsgNoLayerSettingErr = LocalizationManager.GetString("M_NoLayerSettingErr");

        /// <summary>
        /// 重複している旨
        /// </summary>
        public static readonly string MMsgAlreadyRegisteredErr = LocalizationManager.GetString("M_AlreadyRegisteredErr");
        #endregion
    }
}
