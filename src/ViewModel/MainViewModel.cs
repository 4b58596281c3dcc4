/*
 * Backs a page that lists cutting-condition presets, holding each preset's row in
 * ConditionPresetLists and the same entries, in the same order, in presetNameListJson, which
 * mirrors PresetList.json in the preset folder from
 * DataManager.Instance.InputFileList.PresetFolderPath. Each preset lives in its own file named
 * after its id, so edit, delete, duplicate and import change that file first, update both lists,
 * then call WritePrisetListJson to save the list. Edit and delete address both lists with one
 * index, so they rely on the two staying in step. Export zips the selected preset files with
 * LayerList.json, and import unpacks such an archive and maps its layer ids onto this folder's
 * layer list by name. A select-all flag is kept in step with each row's IsSelect through
 * collection and property change handlers and a reentrancy guard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Data;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using CutSettingTool.Common;
using System.Globalization;
using CutSettingTool.Translate;

namespace CutSettingTool.ViewModel
{
    public partial class MainViewModel : ObservableValidator
    {
        [ObservableProperty]
        private string _modelName = "***";
        [ObservableProperty]
        private string _loadFileErrMsg = "***";
        /// <summary>
        /// The list is only changed in place (Clear, Add, Remove, RemoveAt), so the
        /// CollectionChanged subscription made in the constructor stays on this instance.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ConditionPresetList> _conditionPresetLists = new ObservableCollection<ConditionPresetList>();
        /// <summary>
        /// After LoadPrisetListJson, PresetAdd, PresetDelete or UpdatePresetNameListJson, entry i
        /// here describes the same preset as row i of ConditionPresetLists.
        /// </summary>
        public PresetNameListJson presetNameListJson= new PresetNameListJson();
        /// <summary>
        /// UpdateCheckAll writes this field directly rather than the property, so recomputing the
        /// flag never pushes a value back onto the rows.
        /// </summary>
        private bool _isAllCheck = false;
        /// <summary>
        /// Set while the IsAllCheck setter pushes a value to every row, so each row's IsSelect
        /// change skips UpdateCheckAll instead of recomputing mid-loop.
        /// </summary>
        private bool isUpdatingCheckAll = false;

        /// <summary>
        /// When false, WritePrisetListJson returns true without writing, so every method that saves
        /// the list only changes memory.
        /// </summary>
        public bool savePresetList = true;
        public ICommand ReorderCompletedCommand { get; }
        public MainViewModel()
        {
            ReorderCompletedCommand = new Command(OnReorderCompleted);
            ConditionPresetLists.CollectionChanged += ConditionPresetLists_CollectionChanged;
        }

        /// <summary>
        /// Hooks Item_PropertyChanged onto rows as they arrive and unhooks it from rows that leave,
        /// so only rows in the list can move the select-all flag.
        /// </summary>
        private void ConditionPresetLists_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach(var item in e.NewItems)
                {
                    ((ConditionPresetList)item).PropertyChanged += Item_PropertyChanged;
                }
            }
            if(e.OldItems != null)
            {
                foreach(var item in e.OldItems)
                {
                    ((ConditionPresetList)item).PropertyChanged -= Item_PropertyChanged;
                }
            }
            // Recomputed on every add or remove: adding an unselected row to a fully selected list
            // clears the flag, and removing the only unselected row sets it.
            UpdateCheckAll();
        }
        private void Item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only selection changes matter; other row property changes, such as a rename, leave
            // the flag alone.
            if(e.PropertyName == nameof(ConditionPresetList.IsSelect))
            {
                UpdateCheckAll();
            }
        }
        private void UpdateCheckAll()
        {
            if (isUpdatingCheckAll)
            {
                return;
            }
            // An empty list gives false, so the header box is unchecked with no rows; with three
            // rows of which two are selected it is also false.
            bool newState = ConditionPresetLists.Count > 0 &&
                            ConditionPresetLists.All(i => i.IsSelect);
            if(IsAllCheck != newState)
            {
                _isAllCheck = newState;
                OnPropertyChanged(nameof(IsAllCheck));
            }
        }
        public bool IsAllCheck
        {
            get => _isAllCheck;
            // A user toggle sets the field, notifies, then copies the value to every row under the
            // guard, so the rows' own change events cannot reset the flag midway.
            set
            {
                if(_isAllCheck != value)
                {
                    _isAllCheck = value;
                    OnPropertyChanged(nameof(IsAllCheck));
                    if (isUpdatingCheckAll)
                    {
                        return;
                    }
                    isUpdatingCheckAll = true;
                    SelectAllItems(value);
                    isUpdatingCheckAll = false;
                }
            }
        }

        public event EventHandler NotifyViewReorderSorted;
        /// <summary>
        /// Raised by ReorderCompletedCommand with empty arguments, leaving the reaction to whoever
        /// subscribes to NotifyViewReorderSorted.
        /// </summary>
        private void OnReorderCompleted()
        {
            NotifyViewReorderSorted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns false only when no preset folder is set; a missing PresetList.json gives an
        /// empty list and true. Each row gets its own PresetNameInfo copied from the entry, with
        /// IsSelect left at its default.
        /// </summary>
        public bool LoadPrisetListJson()
        {
            if(DataManager.Instance.InputFileList.PresetFolderPath == null)
            {
                return false;
            }
            //ファイルの有無
            string presetListPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");
            if (File.Exists(presetListPath) == true)
            {
                presetNameListJson = PresetNameListJson.ReadFromJson(presetListPath);
            }
            else
            {
                presetNameListJson = new PresetNameListJson();
            }
            // Cleared first so a reload replaces the rows instead of appending to them.
            ConditionPresetLists.Clear();
            for (int i = 0; presetNameListJson.PresetLists.Count() > i; i++)
            {
                ConditionPresetLists.Add(
                    new ConditionPresetList()
                    {
                        PresetInfo = new PresetNameInfo()
                        {
                            PresetName = presetNameListJson.PresetLists[i].PresetName,
                            PresetType = presetNameListJson.PresetLists[i].PresetType,
                            PresetID = presetNameListJson.PresetLists[i].PresetID
                        }
                    }
                );
            }

            return true;
        }

        /// <summary>
        /// Stamps the current list schema version and application onto the list before writing, and
        /// returns whatever WriteToJson reports.
        /// </summary>
        public bool WritePrisetListJson()
        {
            if(savePresetList == false)
            {
                return true;
            }
            if (DataManager.Instance.InputFileList.PresetFolderPath == null)
            {
                return false;
            }
            //ファイルの有無
            string presetListPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");
            //ここで必要なデータ取得
            presetNameListJson.FileVersion = Const.PRESETLIST_SCHEMA_VERSION;
            presetNameListJson.Application = DataManager.Instance.InputFileList.Application;
            return presetNameListJson.WriteToJson(presetListPath);
        }
        /// <summary>
        /// True only when a preset folder is set and LayerList.json exists in it; the file's
        /// content is not read.
        /// </summary>
        public bool CheckLayerSetting()
        {
            if (DataManager.Instance.InputFileList.PresetFolderPath == null)
            {
                return false;
            }
            //ファイルの有無
            string layerListPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "LayerList.json");
            if (File.Exists(layerListPath) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects a null name or id, though empty strings pass. The entry is added to both lists
        /// but not saved, so callers follow with WritePrisetListJson. Values are copied into new
        /// objects, so a caller may reuse the passed PresetNameInfo, as PresetImport does for each
        /// file.
        /// </summary>
        public bool PresetAdd(PresetNameInfo presetNameInfo)
        {
            if(presetNameInfo.PresetName == null ||
                presetNameInfo.PresetID == null)
            {
                return false;
            }
            //コレクションに追加
            ConditionPresetLists.Add(
                new ConditionPresetList()
                {
                    PresetInfo = new PresetNameInfo()
                    {
                        PresetID = presetNameInfo.PresetID,
                        PresetName = presetNameInfo.PresetName,
                        PresetType = presetNameInfo.PresetType
                    },
                    IsSelect = false
                }
            );
            //PresetListJsonにも追加
            PresetListInfo presetlist = new PresetListInfo();
            presetlist.PresetID = presetNameInfo.PresetID;
            presetlist.PresetName = presetNameInfo.PresetName;
            presetlist.PresetType = presetNameInfo.PresetType;
            presetNameListJson.PresetLists.Add(presetlist);

            return true;
        }

        /// <summary>
        /// Index -1 means nothing is selected. The preset's own file is read and rewritten with the
        /// new name before either list changes, so a refused or unreadable file leaves both lists
        /// untouched. errMsg is set only for the version refusal; the other false returns leave it
        /// as passed.
        /// </summary>
        public bool PresetEdit(int index, string newPresetName, ref string errMsg)
        {
            //IndexでJsonファイルにアクセスする
            if(index == -1)
            {
                return false;
            }
            if (String.IsNullOrEmpty(newPresetName))
            {
                return false;
            }
            // A row with id abc maps to abc.json in the preset folder.
            string jsonFileName = ConditionPresetLists[index].PresetInfo.PresetID + ".json";
            string presetFilePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, jsonFileName);
            if (!File.Exists(presetFilePath))
            {
                return false;
            }
            PresetInfoJson presetJsonData = PresetInfoJson.ReadFromJson(presetFilePath);
            if (presetJsonData == null || presetJsonData.Preset == null)
            {
                return false;
            }
            //Verチェック
            if (Convert.ToDouble(presetJsonData.FileVersion, CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.PRESET_SCHEMA_VERSION, CultureInfo.GetCultureInfo("en-US")))
            {
                //バージョンに不足があるため更新できません。
                errMsg = LocalizationManager.GetString("M_PresetVersionNameEditErr");
                return false;
            }
            presetJsonData.Preset.PresetName = newPresetName;
            presetJsonData.FileVersion = Const.PRESET_SCHEMA_VERSION;
            presetJsonData.Application = DataManager.Instance.InputFileList.Application;
            presetJsonData.WriteToJson(presetFilePath);
            ConditionPresetLists[index].PresetInfo.PresetName = newPresetName;
            presetNameListJson.PresetLists[index].PresetName = newPresetName;
            WritePrisetListJson();
            return true;
        }

        /// <summary>
        /// A missing preset file is tolerated; the row and the list entry are still removed at the
        /// same index and the list is saved.
        /// </summary>
        public bool PresetDelete(int index)
        {
            if (index == -1)
            {
                return false;
            }
            string jsonFileName = ConditionPresetLists[index].PresetInfo.PresetID + ".json";
            string presetFilePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, jsonFileName);
            if (File.Exists(presetFilePath))
            {
                File.Delete(presetFilePath);
            }
            ConditionPresetLists.RemoveAt(index);
            presetNameListJson.PresetLists.RemoveAt(index);
            WritePrisetListJson();

            return true;
        }

        /// <summary>
        /// Replaces the caller's list with a new one holding every preset name in list order; on
        /// missing list data it returns false and leaves the caller's list unchanged.
        /// </summary>
        public bool MakeErrNameList(ref List<string> errNameList)
        {
            if(presetNameListJson==null || presetNameListJson.PresetLists == null)
            {
                return false;
            }
            errNameList = new List<string>();
            for(int i=0; presetNameListJson.PresetLists.Count > i; i++)
            {
                errNameList.Add(presetNameListJson.PresetLists[i].PresetName);
            }
            return true;
        }

        /// <summary>
        /// Copies the source preset's file under a fresh id from MakeDateIDString, then renames and
        /// restamps the copy, leaving the source file as it was. A missing source file returns
        /// false with errMsg untouched; only a version refusal sets errMsg.
        /// </summary>
        public bool PresetDuplicate(PresetNameInfo sourcePresetNameInfo, string newPresetName, ref string errMsg)
        {

            string newID = PresetUtility.MakeDateIDString();

            string jsonFileName = sourcePresetNameInfo.PresetID + ".json";
            string presetFilePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, jsonFileName);

            jsonFileName = newID + ".json";

            string copyPresetPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, jsonFileName);

            if (!File.Exists(presetFilePath))
            {
                return false;
            }

            // The copy is made before the version check, so a refused preset's copy is deleted again.
            File.Copy(presetFilePath, copyPresetPath, true);

            PresetInfoJson presetJsonData = PresetInfoJson.ReadFromJson(copyPresetPath);
            if (presetJsonData == null || presetJsonData.Preset == null)
            {
                File.Delete(copyPresetPath);
                return false;
            }
            //Verチェック
            if (Convert.ToDouble(presetJsonData.FileVersion, CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.PRESET_SCHEMA_VERSION, CultureInfo.GetCultureInfo("en-US")))
            {
                //State M_PresetVersionCopyErr
                //バージョンに不足があるため更新できません。
                errMsg = LocalizationManager.GetString("M_PresetVersionCopyErr");
                File.Delete(copyPresetPath);
                return false;
            }
            presetJsonData.Preset.PresetName = newPresetName;
            // Both the id inside the file and the file name use newID, so the copy can be found
            // again by its row's id.
            presetJsonData.Preset.PresetId = newID;
            presetJsonData.FileVersion = Const.PRESET_SCHEMA_VERSION;
            presetJsonData.Application = DataManager.Instance.InputFileList.Application;
            presetJsonData.WriteToJson(copyPresetPath);

            PresetNameInfo newPresetNameInfo = new PresetNameInfo();
            newPresetNameInfo.PresetName = newPresetName;
            newPresetNameInfo.PresetID = newID;
            newPresetNameInfo.PresetType = sourcePresetNameInfo.PresetType;
            // PresetAdd puts the new preset at the end of both lists, and the list is saved right
            // after.
            PresetAdd(newPresetNameInfo);
            WritePrisetListJson();
            return true;
        }
        //プリセットエクスポート機能
        public bool PresetExport(string exportFilePath)
        {
            string presetFileName = string.Empty;
            string sourceFilePath = string.Empty;
            string destFilePath = string.Empty;
            string layerListPath = string.Empty;

            string exportTmpPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "tmpExport");
            if (!Directory.Exists(exportTmpPath))
            {
                Directory.CreateDirectory(exportTmpPath);
            }

            for (int i = 0; ConditionPresetLists.Count > i; i++)
            {
                if (ConditionPresetLists[i].IsSelect)
                {
                    presetFileName = ConditionPresetLists[i].PresetInfo.PresetID + ".json";
                    sourceFilePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, presetFileName);
                    if (File.Exists(sourceFilePath))
                    {
                        destFilePath = Path.Combine(exportTmpPath, presetFileName);
                        File.Copy(sourceFilePath, destFilePath, true);
                    }
                }
            }
            //LayerList
            layerListPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "LayerList.json");
            if (File.Exists(layerListPath))
            {
                destFilePath = Path.Combine(exportTmpPath, "LayerList.json");
                File.Copy(layerListPath, destFilePath, true);
            }
            //圧縮
            if (System.IO.Directory.Exists(exportTmpPath))
            {
                // ZipFile.CreateFromDirectory throws if the destination already exists, so an
                // older export at the same path is deleted first.
                if (System.IO.File.Exists(exportFilePath))
                {
                    System.IO.File.Delete(exportFilePath);
                }
                System.IO.Compression.ZipFile.CreateFromDirectory(exportTmpPath, exportFilePath);
                Directory.Delete(exportTmpPath, true);
            }
            return true;
        }

        /// <summary>
        /// Accepts only an existing file whose extension, compared in lower case, is .fcp. Both the
        /// preset folder and the archive must hold LayerList.json, and the archive's model type
        /// must match the current one. Every preset file in the archive is then imported under a
        /// new id and name, and the layer list and preset list are saved at the end.
        /// </summary>
        public bool PresetImport(string importFilePath, ref string errMsg)
        {
            if(String.IsNullOrEmpty(importFilePath))
            {
                return false;
            }
            if(!File.Exists(importFilePath))
            {
                return false;
            }
            if(Path.GetExtension(importFilePath).ToLower() !=".fcp")
            {
                return false;
            }
            //解凍先のフォルダを作る
            string importTmpPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "tmpImport");
            // The temporary folder is recreated empty, since ZipFile.ExtractToDirectory throws
            // when a file it extracts already exists and leftovers would otherwise be read as
            // presets.
            if (!Directory.Exists(importTmpPath))
            {
                System.IO.Directory.CreateDirectory(importTmpPath);
            }
            else
            {
                Directory.Delete(importTmpPath, true);
                Directory.CreateDirectory(importTmpPath);
            }
            //解凍する
            System.IO.Compression.ZipFile.ExtractToDirectory(importFilePath, importTmpPath);

            //LayerList比較
            LayerListJson targetLayerListJson = new LayerListJson();
            LayerListJson sourceLayerListJson = new LayerListJson();
            //対象レイヤーリストがあるか？
            string targetLayerListPath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "LayerList.json");
            string sourceLayerListPath = Path.Combine(importTmpPath, "LayerList.json");
            if (File.Exists(targetLayerListPath))
            {
                targetLayerListJson = LayerListJson.ReadFromJson(targetLayerListPath);
            }
            else
            {
                return false;
            }
            if (File.Exists(sourceLayerListPath))
            {
                sourceLayerListJson = LayerListJson.ReadFromJson(sourceLayerListPath);
            }
            else
            {
                return false;
            }
            // A model type mismatch removes the extracted files and reports the localized
            // different-machine message.
            if (sourceLayerListJson.ModelType != DataManager.Instance.InputFileList.ModelType)
            {
                System.IO.Directory.Delete(importTmpPath, true);
                //State M_DifferentMachineImportErr
                //他機種用プリセットが含まれるため取込に失敗しました。
                errMsg = LocalizationManager.GetString("M_DifferentMachineImportErr");
                return false;
            }

            //Verチェック

            if (Convert.ToDouble(targetLayerListJson.FileVersion, CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.LAYERLIST_SCHEMA_VERSION, CultureInfo.GetCultureInfo("en-US")))
            {
                System.IO.Directory.Delete(importTmpPath, true);
                //State M_ImportNewVer
                //バージョンが古い為、取り込みが出来ません。
                errMsg = LocalizationManager.GetString("M_ImportNewVer");
                return false;
            }

            //取り込みシーケンス

            PresetInfoJson presetJsonData = new PresetInfoJson();
            string newID = string.Empty;
            // Only files at the top level of the extracted archive are imported; subfolders are
            // not read.
            string[] fileInfoList = Directory.GetFiles(importTmpPath);
            string layerId = string.Empty;
            string layerName = string.Empty;
            string newPresetName = string.Empty;
            PresetNameInfo importPresetNameInfo = new PresetNameInfo();
            foreach (var filePath in fileInfoList)
            {
                if (Path.GetFileName(filePath) == "LayerList.json")
                {
                    continue;
                }
                string sourcePresetPath = Path.Combine(importTmpPath, Path.GetFileName(filePath));
                //presetの読み込み
                presetJsonData = PresetInfoJson.ReadFromJson(sourcePresetPath);
                // Files that do not read as a preset with a Preset section are skipped without an
                // error.
                if (presetJsonData == null || presetJsonData.Preset == null)
                {
                    continue;
                }
                //Verチェック
                if (Convert.ToDouble(presetJsonData.FileVersion, CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.PRESET_SCHEMA_VERSION, CultureInfo.GetCultureInfo("en-US")))
                {
                    //State M_PresetVersionImportErr
                    // The presets imported before this one are already written and listed, so the
                    // layer list and the preset list are saved for them.
                    targetLayerListJson.FileVersion = Const.LAYERLIST_SCHEMA_VERSION;
                    targetLayerListJson.Application = DataManager.Instance.InputFileList.Application;
                    targetLayerListJson.WriteToJson(targetLayerListPath);
                    WritePrisetListJson();
                    System.IO.Directory.Delete(importTmpPath, true);
                    //バージョンが古い為、取り込みが出来ません。
                    errMsg = LocalizationManager.GetString("M_PresetVersionImportErr");
                    return false;
                }

                //Factorの重複チェックと新しいFactor挿入
                if (presetJsonData.Preset.FavoriteType == PresetType.Layer)
                {
                    // Example: a favorite with source id S1 named Cut A becomes T7 when the target
                    // list has Cut A as T7; if the target lacks Cut A, a new id is made, added
                    // with that name and used instead. A favorite whose id is not in the source
                    // list keeps its id.
                    for (int j = 0; j < presetJsonData.Favorite.FavoriteList.Count(); j++)
                    {
                        //ソース側のIdから名前取得
                        if (PresetUtility.GetLayerNameById(presetJsonData.Favorite.FavoriteList[j].LayerId, ref layerName, sourceLayerListJson))
                        {
                            //対象側の名前から対象側のId取得
                            if (PresetUtility.GetLayerIDByName(layerName, ref layerId, targetLayerListJson))
                            {
                                //プリセットのＩＤだけ差し替える
                                presetJsonData.Favorite.FavoriteList[j].LayerId = layerId;
                            }
                            else
                            {
                                //対応するレイヤーが無い場合は新しい名前のリストを追加
                                layerId = PresetUtility.MakeLayerIDString();
                                //Idがかぶらないチェックは無くていいはず
                                if (targetLayerListJson.LayerLists == null)
                                {
                                    targetLayerListJson.LayerLists = new List<LayerList>();
                                }
                                targetLayerListJson.LayerLists.Add(new LayerList()
                                {
                                    LayerId = layerId,
                                    LayerName = layerName
                                });
                                //追加してから差し替え
                                presetJsonData.Favorite.FavoriteList[j].LayerId = layerId;
                                Thread.Sleep(1);
                            }
                        }
                    }
                }
                //presetの取り込み
                newID = PresetUtility.MakeDateIDString();
                Thread.Sleep(1);
                newPresetName = presetJsonData.Preset.PresetName;
                // The name is passed by ref to be adjusted against the current list, which by now
                // also holds presets imported earlier in this loop.
                PresetUtility.GetOriginalPresetName(ref newPresetName, presetNameListJson);
                //新しい名前全般を設定してスルー
                importPresetNameInfo.PresetName = newPresetName;
                importPresetNameInfo.PresetID = newID;
                importPresetNameInfo.PresetType = presetJsonData.Preset.FavoriteType;
                //取り込んで追加
                PresetAdd(importPresetNameInfo);
                presetJsonData.Preset.PresetName = newPresetName;
                presetJsonData.Preset.PresetId = newID;
                presetJsonData.FileVersion = Const.PRESET_SCHEMA_VERSION;
                presetJsonData.Application = DataManager.Instance.InputFileList.Application;
                // The file is saved under the new id, not under its name inside the archive.
                presetJsonData.WriteToJson(Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, (newID + ".json")));
            }
            //プリセットにない名前のレイヤーが対象に無い場合は常備
            targetLayerListJson.FileVersion = Const.LAYERLIST_SCHEMA_VERSION;
            targetLayerListJson.Application = DataManager.Instance.InputFileList.Application;
            targetLayerListJson.WriteToJson(targetLayerListPath);
            WritePrisetListJson();
            System.IO.Directory.Delete(importTmpPath, true);
            return true;
        }

        /// <summary>
        /// Rebuilds presetNameListJson.PresetLists in the row order of ConditionPresetLists and
        /// saves it: rows B, A, C over entries A, B, C give entries B, A, C. Entries are cloned
        /// before the list is cleared, and an entry whose id has no row is dropped. An empty list
        /// returns false without writing.
        /// </summary>
        public bool UpdatePresetNameListJson()
        {
            //表示用のDBを作る
            List<PresetListInfo> presetNameListJsonTemp = presetNameListJson.PresetLists.Select(item => item.Clone()).ToList();
            if (presetNameListJsonTemp == null || presetNameListJsonTemp.Count == 0)
            {
                return false;
            }
            presetNameListJson.PresetLists.Clear();
            for(int i=0; ConditionPresetLists.Count()  > i; i++)
            {
                for(int j=0; presetNameListJsonTemp.Count() > j; j++)
                {
                    // Entries are matched by id, so two presets with the same name keep their own
                    // entries.
                    if (ConditionPresetLists[i].PresetInfo.PresetID == presetNameListJsonTemp[j].PresetID)
                    {
                        presetNameListJson.PresetLists.Add(presetNameListJsonTemp[j]);
                        break;
                    }
                }
            }
            WritePrisetListJson();
            return true;
        }

        /// <summary>
        /// Each row's change raises its PropertyChanged, so when called outside the IsAllCheck
        /// setter the flag is recomputed after every row and ends matching the value set.
        /// </summary>
        public void SelectAllItems(bool isSelect = true)
        {
            foreach(var item in ConditionPresetLists)
            {
                item.IsSelect = isSelect;
            }
        }

        /// <summary>
        /// Removes only the row; the list entry and the preset file are left, while the collection
        /// handler unhooks the row and recomputes the select-all flag.
        /// </summary>
        public void RemoveConditionPreset(ConditionPresetList item)
        {
            if (ConditionPresetLists.Contains(item))
            {
                ConditionPresetLists.Remove(item);
            }
        }

        /// <summary>
        /// Appends an unselected row with the new name and the original's type; no PresetID is
        /// assigned, and neither presetNameListJson nor any file is changed.
        /// </summary>
        public void CopyPreset(ConditionPresetList original, string newName)
        {
            if(original == null || string.IsNullOrEmpty(newName))
            {
                return;
            }
            ConditionPresetList newItem = new ConditionPresetList()
            {
                PresetInfo = new PresetNameInfo()
                {
                    PresetName = newName,
                    PresetType = original.PresetInfo.PresetType
                },
                IsSelect = false
            };
            ConditionPresetLists.Add(newItem);
        }
    }
}
