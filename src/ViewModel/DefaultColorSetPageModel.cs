/*
 * Keeps the page's default color sets in two parallel forms: the observable RGB and CMYK lists the
 * view binds to, and colorListJson, which is what gets written to the color list file.
 * LoadColorDataJson builds the view lists from the file, and ColorAdd, ColorDelete and ColorEdit
 * change both forms at the same index, so the two must stay aligned entry for entry. A finished
 * drag reorder instead rebuilds the file-side list for nowColorMode from the view order. The class
 * also reads favorites and design data, and CreatePreset turns a favorite group into a preset file
 * whose id is recorded so DeleteFavoriteImportPreset can remove it again. Preset list changes live
 * in presetNameListJson until WritePresetNameListDataJson or DeletePreset writes them.
 */
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Translate;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using System.IO;

namespace CutSettingTool.ViewModel
{
    public partial class DefaultColorSetPageModel : ObservableValidator
    {


        /// <summary>
        /// CommunityToolkit generates the public DefaultColorListRGB property from this field; the
        /// code below goes through that property so bound views are notified when it is replaced.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<DefaultColorSet> _defaultColorListRGB = new ObservableCollection<DefaultColorSet>();


        /// <summary>
        /// CMYK counterpart of the RGB list; index i here must match index i of
        /// colorListJson.CMYKcolorSet.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<DefaultColorSet> _defaultColorListCMYK = new ObservableCollection<DefaultColorSet>();


        /// <summary>
        /// Read by OnReorderCompleted to pick which list to resync, so it has to hold the mode of
        /// the list currently shown before a drag finishes.
        /// </summary>
        public ColorMode nowColorMode;

        /// <summary>
        /// ドラッグアンドドロップで、初期カラー設定のビューの並び替えが完了した時。
        /// </summary>
        public event EventHandler NotifyViewReorderSorted;

        /// <summary>
        /// 色セットのドラッグ完了コマンド。
        /// </summary>
        public ICommand ReorderCompletedCommand { get; }

        /// <summary>
        /// File-side copy of the color sets; replaced on load only when the file exists, otherwise
        /// the current object is kept.
        /// </summary>
        public ColorListJson colorListJson = new ColorListJson();
        public FavoriteJson favoriteJson = new FavoriteJson();
        public DesignDataColorsJson designDataColorsJson = new DesignDataColorsJson();
        public PresetNameListJson presetNameListJson = new PresetNameListJson();
        /// <summary>
        /// Ids of presets written by CreatePreset, consumed by DeleteFavoriteImportPreset to undo
        /// those imports.
        /// </summary>
        public List<string> autoCreatePresetIDList = new List<string>();
        public PresetInfoJson autoCreatePresetInfoJson = new PresetInfoJson();


        public DefaultColorSetPageModel()
        {
            // Parameterless command, so the reorder result is read from the view lists rather than
            // passed in.
            ReorderCompletedCommand = new Microsoft.Maui.Controls.Command(OnReorderCompleted);
        }

        private void OnReorderCompleted()
        {
            UpdateColorListJson(nowColorMode);
        }



        /// <summary>
        /// Returns false only when no input file paths are set; a missing color list file still
        /// returns true and rebuilds the view lists from whatever colorListJson already holds.
        /// </summary>
        public bool LoadColorDataJson()
        {

            // 入力ファイルリストに、ファイル名がない場合
            if (DataManager.Instance.InputFileList.InputFilePaths == null)
            {
                return false;
            }
            string filePath = DataManager.Instance.InputFileList.InputFilePaths.ColorList;
            if (File.Exists(filePath))
            {
                colorListJson = ColorListJson.ReadFromJson(filePath);
            }


            DefaultColorSet colorSet;
            ColorItem fillColor = null;
            ColorItem strokeColor = null;

            // Both view lists are cleared before refilling so a reload never appends duplicates.
            DefaultColorListRGB.Clear();
            DefaultColorListCMYK.Clear();


            // The null check also covers ReadFromJson yielding null; in that case both view lists
            // stay empty.
            if (colorListJson != null && colorListJson.RGBcolorSet != null)
            {
                // Null entries are dropped from the JSON set too, so the view list and the JSON
                // set keep matching indexes for edit and delete.
                colorListJson.RGBcolorSet.RemoveAll(item => item == null);
                for (int i = 0; i < colorListJson.RGBcolorSet.Count; ++i)
                {
                    if (colorListJson.RGBcolorSet[i] != null)
                    {
                        // A missing FillColor or StrokeColor leaves a fresh default ColorItem
                        // rather than null, so the view always has both items to show.
                        fillColor = new ColorItem();
                        if (colorListJson.RGBcolorSet[i].FillColor != null)
                        {
                            Utility.ConvertColorInfoToColorItem(colorListJson.RGBcolorSet[i].FillColor, ref fillColor, ColorMode.RGB);
                        }

                        strokeColor = new ColorItem();
                        if (colorListJson.RGBcolorSet[i].StrokeColor != null)
                        {
                            Utility.ConvertColorInfoToColorItem(colorListJson.RGBcolorSet[i].StrokeColor, ref strokeColor, ColorMode.RGB);
                        }


                        colorSet = new DefaultColorSet
                        {
                            Mode = ColorMode.RGB,
                            Paint = fillColor,
                            Line = strokeColor
                        };

                        DefaultColorListRGB.Add(colorSet);
                    }
                }
            }

            if (colorListJson != null&&colorListJson.CMYKcolorSet != null)
            {
                colorListJson.CMYKcolorSet.RemoveAll(item => item == null);
                for (int i = 0; i < colorListJson.CMYKcolorSet.Count; ++i)
                {
                    if (colorListJson.CMYKcolorSet[i] != null)
                    {
                        fillColor = new ColorItem();
                        if (colorListJson.CMYKcolorSet[i].FillColor != null)
                        {
                            Utility.ConvertColorInfoToColorItem(colorListJson.CMYKcolorSet[i].FillColor, ref fillColor, ColorMode.CMYK);
                        }

                        strokeColor = new ColorItem();
                        if (colorListJson.CMYKcolorSet[i].StrokeColor != null)
                        {
                            Utility.ConvertColorInfoToColorItem(colorListJson.CMYKcolorSet[i].StrokeColor, ref strokeColor, ColorMode.CMYK);
                        }


                        colorSet = new DefaultColorSet
                        {
                            Mode = ColorMode.CMYK,
                            Paint = fillColor,
                            Line = strokeColor
                        };

                        DefaultColorListCMYK.Add(colorSet);
                    }
                }
            }



            return true;
        }


        /// <summary>
        /// Writes the whole colorListJson, both RGB and CMYK sets, after stamping the schema
        /// version and application name from the input file list.
        /// </summary>
        public bool WriteColorDataJson()
        {
            // 入力ファイルリストに、ファイル名がない場合
            if (DataManager.Instance.InputFileList.InputFilePaths == null)
            {
                return false;
            }
            string filePath = DataManager.Instance.InputFileList.InputFilePaths.ColorList;
            colorListJson.FileVersion = Const.COLORLIST_SCHEMA_VERSION;
            colorListJson.Application = DataManager.Instance.InputFileList.Application;
            colorListJson.WriteToJson(filePath);

            return true;
        }


        


        /// <summary>
        /// Returns false when the favorite file is absent, leaving the previous favoriteJson in
        /// place; IsColorFavoriteLoad depends on this result.
        /// </summary>
        public bool LoadFavoriteDataJson()
        {
            string filePath = DataManager.Instance.InputFileList.InputFilePaths.Favorite;
            if (File.Exists(filePath))
            {
                favoriteJson = FavoriteJson.ReadFromJson(filePath);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as favorites: false when the file is missing, and designDataColorsJson
        /// stays unchanged.
        /// </summary>
        public bool LoadDesignDataColorsJson()
        {
            string filePath = DataManager.Instance.InputFileList.InputFilePaths.DesignDataColors;
            if (File.Exists(filePath))
            {
                designDataColorsJson = DesignDataColorsJson.ReadFromJson(filePath);
                return true;
            }
            return false;
        }



        /// <summary>
        /// The preset list file sits in the preset folder as PresetList.json, the same path the
        /// writer and DeletePreset use.
        /// </summary>
        public bool LoadPresetNameListDataJson()
        {
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");
            if (File.Exists(filePath))
            {
                presetNameListJson = PresetNameListJson.ReadFromJson(filePath);
                return true;
            }
            return false;
        }



        /// <summary>
        /// Stamps schema version and application, then overwrites PresetList.json with the
        /// in-memory list, including entries CreatePreset added or DeletePreset removed.
        /// </summary>
        public bool WritePresetNameListDataJson()
        {
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");
            presetNameListJson.FileVersion = Const.PRESETLIST_SCHEMA_VERSION;
            presetNameListJson.Application = DataManager.Instance.InputFileList.Application;
            presetNameListJson.WriteToJson(filePath);

            return true;
        }



        /// <summary>
        /// A set whose fill and stroke both match an existing entry is ignored without any signal;
        /// otherwise it is appended to the end of both the view list and the JSON set, keeping
        /// their indexes aligned. Example: with 3 entries each, the new set lands at index 3 in
        /// both.
        /// </summary>
        public void ColorAdd(ColorItem fillColor, ColorItem strokeColor, ColorMode colorMode = ColorMode.CMYK)
        {
            // skipIndex -1 matches no position, so every existing entry is compared.
            if (CheckColorSetConflict(-1, fillColor, strokeColor, colorMode))
            {
                return;
            }

            if (colorMode == ColorMode.CMYK)
            {
                // The view list keeps the passed ColorItem objects themselves, while the JSON side
                // gets converted ColorInfo objects.
                DefaultColorListCMYK.Add(new DefaultColorSet { Mode = colorMode, Paint = fillColor, Line = strokeColor});
            }
            else
            {
                DefaultColorListRGB.Add(new DefaultColorSet { Mode = colorMode, Paint = fillColor, Line = strokeColor });
            }


            ColorSet colorSet = new ColorSet();
            ColorInfo fillColorInfo = new ColorInfo();
            ColorInfo strokeColorInfo = new ColorInfo();

            Utility.ConvertColorItemToColorInfo(fillColor, ref fillColorInfo,colorMode);
            Utility.ConvertColorItemToColorInfo(strokeColor, ref strokeColorInfo, colorMode);


            colorSet.FillColor = fillColorInfo;
            colorSet.StrokeColor = strokeColorInfo;


            if (colorMode == ColorMode.CMYK)
            {
                colorListJson.CMYKcolorSet.Add(colorSet);
            }
            else
            {
                colorListJson.RGBcolorSet.Add(colorSet);
            }
        }


        /// <summary>
        /// index must be valid for both the view list and the JSON set of that mode, or RemoveAt
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void ColorDelete(int index, ColorMode colorMode)
        {
            if (colorMode == ColorMode.CMYK)
            {
                DefaultColorListCMYK.RemoveAt(index);
            }
            else
            {
                DefaultColorListRGB.RemoveAt(index);
            }

            if (colorMode == ColorMode.CMYK)
            {
                colorListJson.CMYKcolorSet.RemoveAt(index);
            }
            else
            {
                colorListJson.RGBcolorSet.RemoveAt(index);
            }
        }


        /// <summary>
        /// Replaces both items of the set at index with no duplicate check here, so callers can run
        /// CheckColorSetConflict with skipIndex set to this index first.
        /// </summary>
        public void ColorEdit(int index, ColorItem fillColor, ColorItem strokeColor, ColorMode colorMode)
        {
            if (colorMode == ColorMode.CMYK)
            {
                // The view stores the result of Clone(colorMode) rather than the passed objects.
                DefaultColorListCMYK[index].Paint = (ColorItem)fillColor.Clone(colorMode);
                DefaultColorListCMYK[index].Line = (ColorItem)strokeColor.Clone(colorMode);
            }
            else
            {
                DefaultColorListRGB[index].Paint = (ColorItem)fillColor.Clone(colorMode);
                DefaultColorListRGB[index].Line = (ColorItem)strokeColor.Clone(colorMode);
            }



            ColorInfo fillColorInfo = new ColorInfo();
            ColorInfo strokeColorInfo = new ColorInfo();

            // The JSON side is converted from the passed items themselves and placed into the
            // existing ColorSet at the same index.
            Utility.ConvertColorItemToColorInfo(fillColor, ref fillColorInfo, colorMode);
            Utility.ConvertColorItemToColorInfo(strokeColor, ref strokeColorInfo, colorMode);

            if (colorMode == ColorMode.CMYK)
            {
                colorListJson.CMYKcolorSet[index].FillColor = fillColorInfo;
                colorListJson.CMYKcolorSet[index].StrokeColor = strokeColorInfo;

            }
            else
            {
                colorListJson.RGBcolorSet[index].FillColor = fillColorInfo;
                colorListJson.RGBcolorSet[index].StrokeColor = strokeColorInfo;
            }
        }




        /// <summary>
        /// Reports a conflict only when one entry matches both the fill and the stroke, compared by
        /// Utility.IsSameColor in the given mode; entry skipIndex is left out. Example: entries
        /// [(A,B), (A,C)], checking (A,C) with skipIndex 1: entry 0 differs in stroke, entry 1 is
        /// skipped, so the result is false.
        /// </summary>
        public bool CheckColorSetConflict(int skipIndex, ColorItem fillColor, ColorItem strokeColor, ColorMode colorMode = ColorMode.CMYK)
        {
            if (colorMode == ColorMode.CMYK)
            {
                for (int i = 0; i < DefaultColorListCMYK.Count(); ++i)
                {
                    if (i == skipIndex)
                    {
                        continue;
                    }

                    if (Utility.IsSameColor(DefaultColorListCMYK[i].Paint, fillColor, colorMode) == true &&
                        Utility.IsSameColor(DefaultColorListCMYK[i].Line, strokeColor, colorMode) == true)
                    {
                        return true;
                    }
                }
            }
            else
            {
                for (int i = 0; i < DefaultColorListRGB.Count(); ++i)
                {
                    if (i == skipIndex)
                    {
                        continue;
                    }

                    if (Utility.IsSameColor(DefaultColorListRGB[i].Paint, fillColor, colorMode) == true &&
                        Utility.IsSameColor(DefaultColorListRGB[i].Line, strokeColor, colorMode) == true)
                    {
                        return true;
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// 色セットのjsonにドラッグアンドドロップで変更した結果を反映する
        /// </summary>
        public bool UpdateColorListJson(ColorMode colorMode = ColorMode.CMYK)
        {
            // Only the list of the given mode is cleared and rebuilt, in view order; the other
            // mode's JSON set is untouched. Returns true in every case.
            if (colorMode == ColorMode.CMYK)
            {
                colorListJson.CMYKcolorSet.Clear();
            }
            else
            {
                colorListJson.RGBcolorSet.Clear();
            }

            ColorSet colorSet;
            ColorInfo fillColorInfo;
            ColorInfo strokeColorInfo;

            if (colorMode == ColorMode.CMYK)
            {
                for (int i = 0; i < DefaultColorListCMYK.Count(); ++i)
                {
                    colorSet = new ColorSet();
                    fillColorInfo = new ColorInfo();
                    strokeColorInfo = new ColorInfo();

                    // Every entry is reconverted from the view items, so the JSON order now
                    // follows the drag result.
                    Utility.ConvertColorItemToColorInfo(DefaultColorListCMYK[i].Paint, ref fillColorInfo, colorMode);
                    Utility.ConvertColorItemToColorInfo(DefaultColorListCMYK[i].Line, ref strokeColorInfo, colorMode);

                    colorSet.FillColor = fillColorInfo;
                    colorSet.StrokeColor = strokeColorInfo;
                    colorListJson.CMYKcolorSet.Add(colorSet);
                }
            }
            else
            {
                for (int i = 0; i < DefaultColorListRGB.Count(); ++i)
                {
                    colorSet = new ColorSet();
                    fillColorInfo = new ColorInfo();
                    strokeColorInfo = new ColorInfo();

                    Utility.ConvertColorItemToColorInfo(DefaultColorListRGB[i].Paint, ref fillColorInfo, colorMode);
                    Utility.ConvertColorItemToColorInfo(DefaultColorListRGB[i].Line, ref strokeColorInfo, colorMode);

                    colorSet.FillColor = fillColorInfo;
                    colorSet.StrokeColor = strokeColorInfo;
                    colorListJson.RGBcolorSet.Add(colorSet);
                }
            }
            return true;
        }



        /// <summary>
        /// True only when the favorite file loads and at least one of ColorTool or ColorCondition
        /// has a FavoriteList with one or more entries; a null FavoriteList counts as zero.
        /// Example: ColorTool null and ColorCondition with 2 entries gives true; both empty or
        /// missing gives false.
        /// </summary>
        public bool IsColorFavoriteLoad()
        {
            if (LoadFavoriteDataJson() == false)
            {
                return false;
            }

            bool isColorToolCount = true;
            bool isColorConditionCount = true;

            if (favoriteJson.ColorTool == null)
            {
                isColorToolCount = false;
            }
            else if ((favoriteJson.ColorTool.FavoriteList?.Count() ?? 0) < 1)
            {
                isColorToolCount = false;
            }
            if (favoriteJson.ColorCondition == null)
            {
                isColorConditionCount = false;
            }
            else if ((favoriteJson.ColorCondition.FavoriteList?.Count() ?? 0) < 1)
            {
                isColorConditionCount = false;
            }

            if (isColorToolCount == false && isColorConditionCount == false)
            {
                return false;
            }


            return true;
        }


        /// <summary>
        /// Wraps LoadDesignDataColorsJson; true means designDataColorsJson now holds the file's
        /// content.
        /// </summary>
        public bool IsDesignDataLoad()
        {
            if (LoadDesignDataColorsJson() == false)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Builds one color preset from the favorite group chosen by loadConditionSelectType,
        /// writes it to a file named after its id in the preset folder, appends its entry to
        /// presetNameListJson in memory only, and records the id in autoCreatePresetIDList. Returns
        /// false, writing nothing, when the chosen group or its list is missing.
        /// </summary>
        public bool CreatePreset(ConditionSelectType loadConditionSelectType)
        {
            autoCreatePresetInfoJson = new PresetInfoJson();

            string originalPresetName = LocalizationManager.GetString("AutoCreatePresetName");
            // The localized base name is passed by ref together with presetNameListJson, so the
            // name stored may differ from the localized text.
            PresetUtility.GetOriginalPresetName(ref originalPresetName, presetNameListJson);


            autoCreatePresetInfoJson.Preset.PresetName = originalPresetName;
            // The id comes from PresetUtility.MakeDateIDString and also names the preset file and
            // the list entry.
            autoCreatePresetInfoJson.Preset.PresetId = PresetUtility.MakeDateIDString();
            autoCreatePresetInfoJson.CutSetting.IsSetCutSetting = false;
            autoCreatePresetInfoJson.Preset.FavoriteType = PresetType.Color;
            autoCreatePresetInfoJson.Favorite.FavoriteConditionSelect = loadConditionSelectType;


            ColorFavorite colorFavorite;
            if (loadConditionSelectType == ConditionSelectType.Tool)
            {
                colorFavorite = favoriteJson.ColorTool;
            }
            else
            {
                colorFavorite = favoriteJson.ColorCondition;
            }

            // IsColorFavoriteLoad checks only that one of the two groups has entries, so the chosen
            // one may be missing; then there is nothing to build a preset from.
            if (colorFavorite?.FavoriteList == null)
            {
                return false;
            }
            autoCreatePresetInfoJson.Preset.ColorMode = colorFavorite.ColorMode;


            string toolStr = string.Empty;
            string conditionStr = string.Empty;
            for (int i = 0; i < colorFavorite.FavoriteList.Count(); ++i)
            {
                // Only the field matching the selection is copied; the other is set to empty, so
                // each preset entry carries just a tool or just a condition.
                if (loadConditionSelectType == ConditionSelectType.Tool)
                {
                    toolStr = colorFavorite.FavoriteList[i].Tool;
                    conditionStr = string.Empty;
                }
                else
                {
                    toolStr = string.Empty;
                    conditionStr = colorFavorite.FavoriteList[i].Condition;
                }

                autoCreatePresetInfoJson.Favorite.FavoriteList.Add(new PresetFavoriteList
                {
                    FillColor = colorFavorite.FavoriteList[i].FillColor,
                    StrokeColor = colorFavorite.FavoriteList[i].StrokeColor,
                    Tool = toolStr,
                    Condition = conditionStr
                });
            }


            // プリセットファイルに上書き保存
            string presetFilePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, autoCreatePresetInfoJson.Preset.PresetId + ".json");
            autoCreatePresetInfoJson.FileVersion = Const.PRESET_SCHEMA_VERSION;
            autoCreatePresetInfoJson.Application = DataManager.Instance.InputFileList.Application;
            // The preset file is written before the list entry is added; the list file itself is
            // not written here.
            autoCreatePresetInfoJson.WriteToJson(presetFilePath);


            // プリセットリストファイルに情報を追加
            PresetListInfo presetList = new PresetListInfo();
            presetList.PresetType = autoCreatePresetInfoJson.Preset.FavoriteType;
            presetList.PresetName = autoCreatePresetInfoJson.Preset.PresetName;
            presetList.PresetID = autoCreatePresetInfoJson.Preset.PresetId;
            presetNameListJson.PresetLists.Add(presetList);

            // Recording the id is what lets DeleteFavoriteImportPreset find this preset again.
            autoCreatePresetIDList.Add(autoCreatePresetInfoJson.Preset.PresetId);

            return true;
        }


        // 途中で他を開いても呼べるよう削除時のリストを保存
        // 途中でプリセットリストに異常が出た時用に、ファイル存在チェック、リスト存在チェックを行う
        public bool DeleteFavoriteImportPreset()
        {
            // With nothing recorded it returns true without touching any file, including
            // PresetList.json.
            if (autoCreatePresetIDList.Count == 0)
            {
                return true;
            }


            return DeletePreset(autoCreatePresetIDList);
        }

        /// <summary>
        /// For each id, deletes the matching .json file if present and removes the first list entry
        /// with that PresetID; missing files or entries are skipped rather than failing.
        /// PresetList.json is then rewritten once, even if nothing changed, and the result is
        /// always true.
        /// </summary>
        public bool DeletePreset(List<string> presetIDList)
        {
            string fileName = string.Empty;
            string filePath = string.Empty;
            for (int i = 0; i < presetIDList.Count(); ++i)
            {
                fileName = presetIDList[i] + ".json";
                filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, fileName);

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }


                for (int j = 0; j < presetNameListJson.PresetLists.Count(); ++j)
                {
                    if (presetNameListJson.PresetLists[j].PresetID == presetIDList[i])
                    {
                        presetNameListJson.PresetLists.RemoveAt(j);
                        // break stops after the first match, so RemoveAt does not shift indexes
                        // under the running loop.
                        break;
                    }
                }
            }

            WritePresetNameListDataJson();

            return true;
        }


    }
}
