/*
 * Keeps two layer lists at matching indices: the observable LayerLists bound to the view and
 * layerListJson.LayerLists, which is saved to LayerList.json. Add, rename and delete change both
 * lists. The class also reads and writes the preset name list, one info file per preset ID and a
 * favourites file, all through DataManager.Instance.InputFileList. Preset deletion is deferred:
 * IDs gather in deletePresetIDList, the preset search skips them, and ExecutDeletePresetIDList
 * deletes the files and list entries and rewrites PresetList.json. CreatePreset builds a
 * layer-type preset from one favourites section, writes its file at once and records its ID so
 * DeleteFavoriteImportPreset can remove it again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using CutSettingTool.Common;
namespace CutSettingTool.ViewModel
{
    public partial class LayerSettingViewModel : ObservableValidator
    {
        /// <summary>
        /// Bound to the view's reorder event, so the JSON layer order follows LayerLists after the
        /// user drags items.
        /// </summary>
        public ICommand ReorderCompletedCommand { get; }

        public LayerSettingViewModel()
        {
            // ReorderCompletedのイベントハンドラを登録
            ReorderCompletedCommand = new Command(OnReorderCompleted);
        }

        /// <summary>
        /// Only the in-memory JSON list is reordered here; LayerList.json changes when
        /// WriteLayerDataJson runs.
        /// </summary>
        private void OnReorderCompleted()
        {
            UpdateLayerListJson();
        }

        /// <summary>
        /// The toolkit's source generator creates a ModelName property from this field that raises
        /// change notifications.
        /// </summary>
        [ObservableProperty]
        private string _modelName = "";

        /// <summary>
        /// Index i here and index i in layerListJson.LayerLists stand for the same layer. LayerEdit
        /// and DeleteLayer find the index in this collection and apply it to both lists.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<LayerList> _layerLists = new();

        /// <summary>
        /// Replaced by LoadLayerDataJson and reordered in place by UpdateLayerListJson.
        /// </summary>
        public LayerListJson layerListJson = new LayerListJson();
        /// <summary>
        /// In-memory preset list. CreatePreset adds entries and DeletePreset removes them;
        /// WritePresetNameListDataJson saves it.
        /// </summary>
        public PresetNameListJson presetNameListJson = new PresetNameListJson();
        /// <summary>
        /// Holds the preset most recently read by LoadPresetInfoDataJson. FindPresetIdsForLayer
        /// overwrites it for every preset it examines.
        /// </summary>
        public PresetInfoJson presetInfoJson = new PresetInfoJson();
        /// <summary>
        /// Filled by LoadFavoriteDataJson; IsLayerFavoriteLoad and CreatePreset read its LayerTool
        /// and LayerCondition sections.
        /// </summary>
        public FavoriteJson favoriteJson = new FavoriteJson();
        /// <summary>
        /// Preset IDs waiting for deletion. They are deleted only when ExecutDeletePresetIDList
        /// runs, and until then FindPresetIdsForLayer treats them as gone.
        /// </summary>
        public List<string> deletePresetIDList = new List<string>();
        /// <summary>
        /// DeleteFavoriteImportPreset passes this list to DeletePreset to remove the presets made
        /// by CreatePreset.
        /// </summary>
        public List<string> autoCreatePresetIDList = new List<string>();//リスト追加で自動生成したプリセットID
        /// <summary>
        /// Each CreatePreset call replaces this object, so it holds only the latest created preset.
        /// </summary>
        public PresetInfoJson autoCreatePresetInfoJson = new PresetInfoJson();//リスト追加で自動生成したプリセット内容

        /// <summary>レイヤーリストのJSON読み込み</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool LoadLayerDataJson()
        {
            //ファイルパスの作成
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "LayerList.json");

            //ファイルの有無確認
            if (!File.Exists(filePath))
            {
                // With no file, both layerListJson and LayerLists keep their previous contents.
                return false;
            }
            // A file that reads as null leaves an empty list, as a missing file does, since later
            // methods use layerListJson without checking.
            layerListJson = LayerListJson.ReadFromJson(filePath) ?? new LayerListJson();

            //LayerListの内容をLayerLists(View用)にコピー
            LayerLists.Clear();
            // A file without a LayerLists array leaves the view empty while
            // layerListJson.LayerLists stays null; LayerAdd creates the list when it is first
            // needed.
            if (layerListJson != null && layerListJson.LayerLists != null)
            {
                for (int i = 0; i < layerListJson.LayerLists.Count; i++)
                {
                    // New objects are made here, so view items and JSON items are separate
                    // instances. Renames must go through LayerEdit so that both copies change.
                    LayerLists.Add(new LayerList() { LayerName = layerListJson.LayerLists[i].LayerName, LayerID = layerListJson.LayerLists[i].LayerId });
                }
            }

            return true;
        }
        /// <summary>レイヤーリストのJSON書き込み</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool WriteLayerDataJson()
        {

            //ファイルパスの作成
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "LayerList.json");

            // Creates the preset folder when it is absent, so LayerList.json can be written into
            // it.
            if (!Directory.Exists(DataManager.Instance.InputFileList.PresetFolderPath))
            {
                Directory.CreateDirectory(DataManager.Instance.InputFileList.PresetFolderPath);
            }

            // The schema version and application name are stamped on every write and replace
            // whatever values were read from the file.
            layerListJson.FileVersion = Const.LAYERLIST_SCHEMA_VERSION;
            layerListJson.Application = DataManager.Instance.InputFileList.Application;

            layerListJson.WriteToJson(filePath);
            // Returns true in every case; the result of WriteToJson is not passed on, unlike in
            // WritePresetInfoJson.
            return true;
        }

        /// <summary>プリセット名リストのJSON読み込み</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool LoadPresetNameListDataJson()
        {
            //ファイルパスの作成
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");

            //ファイルの有無確認
            if (File.Exists(filePath))
            {
                //JSON読み込み
                this.presetNameListJson = PresetNameListJson.ReadFromJson(filePath);
                // When the file is missing, the previous presetNameListJson is kept and false is
                // returned.
                return true;
            }

            return false;
        }

        /// <summary>プリセット名リストのJSON書き込み</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool WritePresetNameListDataJson()
        {
            //ファイルパスの作成
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");

            // Stamps the current schema version and application before writing, as the other
            // writers do.
            this.presetNameListJson.FileVersion = Const.PRESETLIST_SCHEMA_VERSION;
            this.presetNameListJson.Application = DataManager.Instance.InputFileList.Application;

            //JSON書き出し
            this.presetNameListJson.WriteToJson(filePath);

            return true;
        }


        /// <summary>プリセット情報のJSON読み込み</summary>
        /// <param name="presetID">読み込む対象のプリセットID</param>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool LoadPresetInfoDataJson(string presetID)
        {
            // A preset's file is named by its ID plus ".json" in the preset folder.
            // WritePresetInfoJson, DeletePreset and CreatePreset use the same naming, e.g. ID "P1"
            // maps to P1.json.
            string fileName = presetID + ".json";

            //ファイルパスの作成
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, fileName);

            //ファイルの有無確認
            if (File.Exists(filePath))
            {
                //JSON読み込み
                this.presetInfoJson = PresetInfoJson.ReadFromJson(filePath);
                // The loaded data goes into the shared presetInfoJson field; callers read that
                // field after a true result.
                return true;
            }
            return false;
        }

        /// <summary>プリセット情報のJSON書き出し</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool WritePresetInfoJson(string presetID)
        {
            //ファイルパスの作成
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, presetID + ".json");

            // Unlike the other writers, this one returns WriteToJson's own result.
            this.presetInfoJson.FileVersion = Const.PRESET_SCHEMA_VERSION;
            this.presetInfoJson.Application = DataManager.Instance.InputFileList.Application;

            //JSON書き出し
            return this.presetInfoJson.WriteToJson(filePath);
        }

        /// <summary>お気に入りJSON読み込み</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool LoadFavoriteDataJson()
        {
            //お気に入りJSON
            string filePath = DataManager.Instance.InputFileList.InputFilePaths.Favorite;

            //ファイルの有無確認
            if (File.Exists(filePath))
            {
                //JSON読み込み
                this.favoriteJson = FavoriteJson.ReadFromJson(filePath);
                // The favourites path comes from InputFilePaths.Favorite, not from the preset
                // folder.
                return true;
            }
            return false;
        }

        /// <summary>レイヤーリストに項目を追加</summary>
        /// <param name="layerName">レイヤー名</param>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool LayerAdd(string layerName)
        {
            // Null or empty names are rejected. A name that already exists is accepted and gets a
            // separate layer ID.
            if (string.IsNullOrEmpty(layerName))
            {
                return false;
            }
            //レイヤーIDの生成(ミリ秒日時)
            string newLayerID = PresetUtility.MakeLayerIDString();
            // Pauses after generating a layer id so the next layer added in the same loop gets its own id.
            Thread.Sleep(1);

            //LayerListsに追加
            LayerLists.Add(new LayerList() { LayerName = layerName, LayerID = newLayerID });

            // The JSON list can be null after loading a file that lacked it, so it is created here
            // before the first add.
            if ( layerListJson.LayerLists == null )
            {
                //LayerListが存在しなければ新規作成
                layerListJson.LayerLists = new List<LayerList>();
            }
            //layerListJsonに追加
            layerListJson.LayerLists.Add(new LayerList()
                { LayerName = layerName, LayerId = newLayerID });

            return true;
        }

        /// <summary>レイヤーリスト項目の名称変更</summary>
        /// <param name="newlayerName">新しいレイヤー名</param>
        /// <param name="layerID">変更するレイヤー名のレイヤーID</param>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool LayerEdit(string newlayerName, string layerID)
        {
            // Empty names are refused before any lookup, so neither list is changed.
            if (string.IsNullOrEmpty(newlayerName))
            {
                return false;
            }
            int index = 0;
            // The index is found in LayerLists and then used for layerListJson.LayerLists, which
            // is valid only while both lists keep matching order.
            if (!GetLayerListIndexByLayerID(layerID,ref index))
            {
                return false;
            }

            //LayerListsの名称変更
            LayerLists[index].LayerName = newlayerName;
            //layerListJsonの名称変更
            layerListJson.LayerLists[index].LayerName = newlayerName;
            return true;
        }

        /// <summary>レイヤーリストの項目を削除</summary>
        /// <param name="layerID">対象のレイヤーID</param>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool DeleteLayer(string layerID)
        {
            int index = 0;
 
            // An unknown ID returns false and leaves both lists untouched.
            if (!GetLayerListIndexByLayerID(layerID, ref index))
            {
                return false;//対象が見つからない（処理失敗）
            }

            // Removing at the same index from both lists keeps them in step for later lookups.
            LayerLists.RemoveAt(index);
            layerListJson.LayerLists.RemoveAt(index);

            return true;
        }

        /// <summary>レイヤーIDからインデックス番号の取得</summary>
        /// <param name="layerID">取得するレイヤーID</param>
        /// <param name="index">取得したインデックス番号</param>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool GetLayerListIndexByLayerID(string layerID, ref int index)
        {
            // Linear scan that returns the first match. On a miss, index keeps the value the
            // caller passed in.
            for (int i = 0; LayerLists.Count() > i; i++)
            {
                if (LayerLists[i].LayerID == layerID)
                {
                    index = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>名前リストを作成</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool MakeErrNameList(ref List<string> errNameList)
        {
            //後で使うので、必要なリストだけに絞って作る
            if (LayerLists == null)
            {
                return false;
            }
            // Replaces the caller's list with a new one holding the layer names in view order; for
            // example, layers [A, B] give ["A", "B"].
            errNameList = new List<string>();

            for (int i = 0; LayerLists.Count > i; i++)
            {
                errNameList.Add(LayerLists[i].LayerName);
            }

            return true;
        }

        /// <summary>
        /// レイヤーIDを指定してプリセットの検索(プリセットIDリストをリストに格納)
        /// </summary>
        /// <param name="layerID">検索対象のレイヤーID</param>
        /// <param name="presetIDList">検索リスト</param>
        /// <returns>処理結果</returns>
        public bool FindPresetIdsForLayer(string layerID, ref List<string> presetIDList)
        {
            // Clears the caller's list first, so the result holds only this search. Presets
            // waiting for deletion are skipped. Every other preset file is read into
            // presetInfoJson, and a preset counts only when its FavoriteType is Layer.
            string presetID = string.Empty;
            presetIDList.Clear();//全削除

            //プリセット1件づつ較べる
            for (int i = 0; i < presetNameListJson.PresetLists.Count(); i++)
            {
                //プリセットIDを渡す
                presetID = presetNameListJson.PresetLists[i].PresetID;
                //削除対象リスト上位チェック
                if (!CheckDeletePresetIDList(presetID))
                {
                    //プリセット情報の読み込み
                    if ((LoadPresetInfoDataJson(presetID))
                         && (presetInfoJson != null)
                         && (presetInfoJson.Preset != null)
                         && (presetInfoJson.Preset.FavoriteType == Common.PresetType.Layer)   //レイヤー表示条件
                        )
                    {
                        //レイヤー配下の登録済項目に対象のレイヤーがあるか確認
                        for (int j = 0; j < presetInfoJson.Favorite.FavoriteList.Count; j++)
                        {
                            // A preset is added once as soon as any of its favourite entries names
                            // the layer; the break moves on to the next preset.
                            if (presetInfoJson.Favorite.FavoriteList[j].LayerId == layerID)
                            {
                                presetIDList.Add(presetID); //一致したプリセットIDを格納
                                break;//1件一致したら次のプリセットへ
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// プリセットIDリストを指定して、該当するプリセットを削除  
        /// </summary>
        /// <param name="presetIDList">対象のプリセットIDリスト</param>
        /// <returns>処理結果</returns>
        public bool DeletePreset(List<string> presetIDList)
        {
            // For each ID the info file is deleted if present and the first matching entry is
            // removed from presetNameListJson. PresetList.json is then written once after the
            // loop. Example: list [P1, P2, P3] with IDs [P2] leaves [P1, P3]. The given ID list is
            // not cleared.
            string fileName = "";
            string filePath = "";

            for (int i = 0; i < presetIDList.Count(); i++)
            {
                //プリセット情報JSONのファイル名
                fileName = presetIDList[i] + ".json";

                //プリセット情報JSONのパス
                filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, fileName);

                //プリセット情報JSONの削除
                if (File.Exists(filePath)) { File.Delete(filePath); }

                //プリセットリストの削除
                for (int j = 0; j < presetNameListJson.PresetLists.Count(); j++)
                {
                    if (presetNameListJson.PresetLists[j].PresetID == presetIDList[i])
                    {
                        // The break is needed because RemoveAt shifts later entries down, and an
                        // ID is expected to appear once.
                        presetNameListJson.PresetLists.RemoveAt(j);
                        break;
                    }
                }

            }
            //プリセット情報をファイルに書き込み
            WritePresetNameListDataJson();

            return true;
        }


        /// <summary>プリセットのすべてを削除</summary>
        /// <returns>処理結果</returns>
        public bool DeletePresetAll()
        {
            // With no presets there is nothing to mark, so the call succeeds without changes.
            if (presetNameListJson.PresetLists.Count() < 1)
            {
                return true;
            }
            // Collects only the IDs not already pending, so marking everything twice adds no
            // duplicates. Nothing is deleted until ExecutDeletePresetIDList runs.
            List<string> delPresetIDList = new List<string>();

            for (int i = 0; i < presetNameListJson.PresetLists.Count(); i++)
            {
                if (!CheckDeletePresetIDList(presetNameListJson.PresetLists[i].PresetID))
                {
                    delPresetIDList.Add(presetNameListJson.PresetLists[i].PresetID);
                }
            }

            return AddDeletePresetIDList(delPresetIDList);
        }

        /// <summary>削除対象リストにプリセットIDを追加</summary>
        /// <param name="presetIDList">追加するプリセットIDリスト</param>
        /// <returns>処理結果</returns>
        public bool AddDeletePresetIDList(List<string> presetIDList)
        {
            // Appends without checking for duplicates. DeletePreset handles a repeated ID
            // harmlessly, because the second pass finds no file and no list entry.
            for (int i = 0; i < presetIDList.Count(); i++)
            {
                deletePresetIDList.Add(presetIDList[i]);
            }
            return true;
        }

        /// <summary>削除対象リストにプリセットIDが存在するかチェック</summary>
        /// <param name="presetID">チェックするプリセットID</param>
        /// <returns>true=重複あり false=重複なし</returns>
        public bool CheckDeletePresetIDList(string presetID)
        {
            // Linear scan using ordinal string equality.
            for (int i = 0; i < deletePresetIDList.Count(); i++)
            {
                if (deletePresetIDList[i] == presetID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>削除対象リストのプリセットを削除</summary>
        /// <returns>処理結果</returns>
        public bool ExecutDeletePresetIDList()
        {
            // An empty pending list succeeds without rewriting PresetList.json.
            if (deletePresetIDList.Count() == 0)
            {
                return true;
            }

            return DeletePreset(deletePresetIDList);

        }

        /// <summary>レイヤーリスト情報をソートしてJSONに書き込み</summary>
        /// <returns>処理結果</returns>
        public bool UpdateLayerListJson()
        {
            // Copies the JSON items before the list is cleared, then refills the list in the order
            // of LayerLists by matching IDs. Example: JSON [L1, L2, L3] with the view reordered to
            // [L3, L1, L2] becomes [L3, L1, L2]. A view item with no JSON match is dropped, and an
            // empty JSON list returns false with nothing changed.
            List<LayerList>? oldList = layerListJson.LayerLists.Select(item => item.Clone()).ToList();
            if (oldList == null || oldList.Count == 0)
            {
                return false;
            }
            layerListJson.LayerLists.Clear();
            for ( int i = 0; i < LayerLists.Count(); i++)
            {
                for (int j = 0; j < oldList.Count; j++)
                {
                    if (LayerLists[i].LayerID == oldList[j].LayerId)
                    {
                        layerListJson.LayerLists.Add(oldList[j]);
                        break;
                    }
                }
            }
                return true;
        }

        /// <summary>plfにて読み込み時にレイヤーの無い項目に対応してレイヤーを追加する</summary>
        /// <param name="layerNameList">追加するレイヤー名リスト</param>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool FavoriteLayerAdd(List<string> layerNameList)
        {
            // A null or empty name list returns false and adds nothing.
            if (layerNameList == null || layerNameList.Count() < 1)
            {
                return false;
            }
            string layerID = string.Empty;
            for (int i = 0; i < layerNameList.Count(); i++)
            {
                // Names that GetLayerIDByName finds in layerListJson are skipped. Each other name
                // goes through LayerAdd, so it is added to both lists with a new ID.
                if (!PresetUtility.GetLayerIDByName(layerNameList[i],ref layerID,layerListJson))
                {
                    //レイヤーが無いので登録する
                    //LayerListsに追加
                    LayerAdd(layerNameList[i]);
                }
            }
            return true;
        }

        /// <summary>お気に入りに登録されているものはあるか確認</summary>
        /// <returns>処理結果(true=成功 false=失敗)</returns>
        public bool IsLayerFavoriteLoad()
        {
            // Loads the favourites into favoriteJson first, so CreatePreset can use them
            // afterwards; a missing file gives false.
            if (!LoadFavoriteDataJson())
            {
                return false;
            }
            // Both flags start true and are cleared when their section is null or has an empty or
            // null list.
            bool isFavoriteTool = true;        //任意設定登録データ(plfファイル)の確認
            bool isFavoriteCondition = true;   //加工条件設定登録データ(xtdファイル)の確認

            //お気に入り(ToolData)
            if (favoriteJson.LayerTool == null)
            {
                isFavoriteTool = false;
            }
            else if ((favoriteJson.LayerTool.FavoriteList?.Count() ?? 0) < 1)
            {
                isFavoriteTool = false;
            }

            if (favoriteJson.LayerCondition == null)
            {
                isFavoriteCondition = false;
            }
            else if ((favoriteJson.LayerCondition.FavoriteList?.Count() ?? 0) < 1)
            {
                isFavoriteCondition = false;
            }

            // The result is true when at least one section has entries; for example, one tool
            // entry and no condition section still gives true.
            if ((!isFavoriteTool) && (!isFavoriteCondition))
            {
                return false;
            }

            return true;
        }

        /// <summary>プリセットのすべてが削除対象に含まれている場合</summary>
        /// <returns>処理結果</returns>
        public bool CheckAllPresetDelete()
        {
            // True when there are no presets, or when every listed preset ID is already pending
            // deletion; one unmarked preset gives false.
            if (presetNameListJson.PresetLists.Count() < 1)
            {
                return true;
            }

            for (int i = 0; i < presetNameListJson.PresetLists.Count(); i++)
            {
                if (!CheckDeletePresetIDList(presetNameListJson.PresetLists[i].PresetID))
                {
                    //削除対象に含まれていない
                    return false;
                }
            }
            return true;
        }

        /// <summary>新しいプリセットを追加する</summary>
        /// <returns>処理結果</returns>
        public bool CreatePreset(ConditionSelectType loadConditionSelectType)
        {
            // Starts a fresh object, so nothing from an earlier created preset carries over.
            autoCreatePresetInfoJson = new PresetInfoJson();

            //プリセット情報JSON作成
            string presetName = Translate.LocalizationManager.GetString("AutoCreatePresetName");

            // Changes presetName in place, using presetNameListJson, so the new name does not
            // repeat an existing preset name.
            PresetUtility.GetOriginalPresetName(ref presetName,presetNameListJson);

            autoCreatePresetInfoJson.Preset.PresetName = presetName;

            //プリセットIDの作成(unixtime方式)
            autoCreatePresetInfoJson.Preset.PresetId = PresetUtility.MakeDateIDString();

            //各種設定登録は未設定状態で保存
            autoCreatePresetInfoJson.CutSetting.IsSetCutSetting = false;
            // Marking the preset as Layer type lets FindPresetIdsForLayer match it against layers.
            autoCreatePresetInfoJson.Preset.FavoriteType = PresetType.Layer;

            autoCreatePresetInfoJson.Favorite.FavoriteConditionSelect = loadConditionSelectType;

            LayerFavorite layerFavorite;
            // The Tool type reads the LayerTool section; any other type reads LayerCondition.
            if (loadConditionSelectType == ConditionSelectType.Tool)
            {
                layerFavorite = favoriteJson.LayerTool;
            }
            else
            {
                layerFavorite = favoriteJson.LayerCondition;
            }
            // A favourites file without the chosen section gives nothing to build a preset from.
            if (layerFavorite?.FavoriteList == null)
            {
                // Returning here happens before any file is written or list entry added.
                return false;
            }

            string layerID = string.Empty;
            string toolName = string.Empty;
            string conditionName = string.Empty;

            for (int i = 0; i < layerFavorite.FavoriteList.Count; i++)
            {
                PresetUtility.GetLayerIDByName(layerFavorite.FavoriteList[i].LayerName, ref layerID, layerListJson);
                // For Tool only the tool name is kept and the condition is left empty; otherwise
                // the reverse.
                if (loadConditionSelectType == ConditionSelectType.Tool)
                {
                    toolName = layerFavorite.FavoriteList[i].Tool;
                    conditionName = string.Empty;
                }
                else
                {
                    toolName = string.Empty;
                    conditionName = layerFavorite.FavoriteList[i].Condition;
                }
                
                autoCreatePresetInfoJson.Favorite.FavoriteList.Add(new PresetFavoriteList() { LayerId = layerID, Tool = toolName, Condition = conditionName });
            }
            
            //プリセット情報のJSONファイル名の作成
            //プリセット情報のJSONファイルパスの作成
            string presetFilePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, autoCreatePresetInfoJson.Preset.PresetId + ".json");

            // Stamped like WritePresetInfoJson, but the write result below is not checked.
            this.autoCreatePresetInfoJson.FileVersion = Const.PRESET_SCHEMA_VERSION;
            this.autoCreatePresetInfoJson.Application = DataManager.Instance.InputFileList.Application;

            //プリセット情報のJSON書き出し
            autoCreatePresetInfoJson.WriteToJson(presetFilePath);

            //プリセットリストに項目追加
            PresetListInfo newPreset = new PresetListInfo();
            newPreset.PresetType = autoCreatePresetInfoJson.Preset.FavoriteType;   //プリセット表示種別
            newPreset.PresetName = autoCreatePresetInfoJson.Preset.PresetName;     //プリセット名
            newPreset.PresetID = autoCreatePresetInfoJson.Preset.PresetId;         //プリセットID
            // Only the in-memory list gains the entry; PresetList.json is rewritten later by
            // WritePresetNameListDataJson or DeletePreset.
            presetNameListJson.PresetLists.Add(newPreset);

            //削除できるようにリストに記録しておく
            autoCreatePresetIDList.Add(autoCreatePresetInfoJson.Preset.PresetId);

            return true;
        }

        /// <summary>自動で作成したプリセットを削除</summary>
        /// <returns>処理結果</returns>
        public bool DeleteFavoriteImportPreset()
        {
            // With nothing created there is nothing to undo, and PresetList.json is not rewritten.
            if (autoCreatePresetIDList.Count == 0)
            {
                return true;
            }

            // Deletes every auto-created preset file and list entry and rewrites PresetList.json;
            // autoCreatePresetIDList itself is not emptied.
            return DeletePreset(autoCreatePresetIDList);
        }
    }
}
