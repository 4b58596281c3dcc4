/*
 * Code-behind for a page where layers are listed, added, renamed, deleted or imported from
 * favorites, with changes held in a LayerSettingViewModel until the OK button saves them. The
 * constructor loads layer and preset-name data into the view model, and OnAppearing closes the
 * window if either data file has a newer schema than supported. Deleting a layer only queues its
 * linked preset IDs; OK writes the JSON files first and then deletes those presets. Favorites are
 * imported through a separate window whose Destroying handler pushes the chosen layers and presets
 * back into the view model. Cancel closes without writing.
 */
using CommunityToolkit.Maui.Views;
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.View.PopupView;
using CutSettingTool.ViewModel;
using System.Globalization;
using UIKit;

namespace CutSettingTool.View
{
    public partial class LayerSettingPage : ContentPage
    {
        /// <summary>
        /// Shared by every handler; it is also the BindingContext, so view-model changes appear in
        /// the page through bindings.
        /// </summary>
        LayerSettingViewModel _viewModel;
        /// <summary>
        /// When false, the layer action sheet leaves out the Delete action, so only Edit and Cancel
        /// are offered.
        /// </summary>
        public bool isDeleteAllowed = true;//新規作成後の初回だけ削除不可

        /// <summary>
        /// Import window opened by InportFavorites; the page reads the import result when this
        /// window is destroyed.
        /// </summary>
        private Window? _childWindow;

        public LayerSettingPage()
        {
            InitializeComponent();
            _viewModel = new LayerSettingViewModel();
            // The model name is set only when machine info exists and the tag lookup succeeds;
            // otherwise ModelName keeps its default.
            if (DataManager.Instance.ModoInfo != null)
            {
                string modelName = string.Empty;
                if (Utility.GetStringFromTagname(DataManager.Instance.ModoInfo.Machine.Name, ref modelName))
                {
                    _viewModel.ModelName  = modelName;
                }
            }
            BindingContext = _viewModel;
            // Item jsonを読み込んでLyerListsに値を入れる
            _viewModel.LoadLayerDataJson();
            // 条件プリセットの画面を構成するのに必要な情報を準備しておく
            _viewModel.LoadPresetNameListDataJson();

            // The favorites import button is enabled only if the view model reports that favorite
            // data can be loaded.
            btnFromFavorite.IsEnabled = _viewModel.IsLayerFavoriteLoad();
        }

        /// <summary>
        /// 画面の初期表示時イベント
        /// </summary>
        protected async override void OnAppearing()
        {
            bool isErr = false;
            ApplicationInfo? appInfo = null;
            base.OnAppearing();
            // Versions are parsed with the en-US culture so a dot is the decimal separator
            // whatever the device locale. For example, a layer file version of "2.0" against a
            // supported "1.0" gives 2.0 > 1.0, so the error path is taken.
            if (Convert.ToDouble(_viewModel.layerListJson.FileVersion, CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.LAYERLIST_SCHEMA_VERSION, CultureInfo.GetCultureInfo("en-US")))
            {
                // The layer file's Application info is passed to the error message builder; the
                // favorite-file case passes null.
                appInfo = _viewModel.layerListJson.Application;
                isErr = true;
            }
            else if (Convert.ToDouble(_viewModel.favoriteJson.FileVersion, CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.FAVORITE_SCHEMA_VERSION, CultureInfo.GetCultureInfo("en-US")))
            {
                appInfo = null;
                isErr = true;
            }
            if (isErr)
            {
                GeneralPurposePopupView popup = new GeneralPurposePopupView(PresetUtility.GetFileVersionErrMsg(appInfo));
                object data = await this.ShowPopupAsync(popup);
                // Any result other than a boolean true, including null when the popup is
                // dismissed, closes the page's window.
                if (data is bool == false || (bool)data == false)//閉じられた
                {
                    Close();
                }
            }
        }


        /// <summary>
        /// ＞ボタン、Favoritesから取込みをクリック
        /// </summary>
        /// <remarks>ポップアップではシートの読み込みが正常にできないので画面遷移</remarks>
        private async void btnFromFavorite_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from the import flow are logged here rather than escaping this async
                // void handler.
                await InportFavorites();
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// ＋ボタン、レイヤーの追加をクリック
        /// </summary>
        private async void btnPlus_Clicked(object sender, EventArgs e)
        {
            try
            {
                // MenuLayerAdd has no try/catch of its own, so this handler is where its errors
                // are logged.
                await MenuLayerAdd();
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// ≡メニューのクリック(iOS用)
        /// </summary>
        private void btnMenu_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (sender is Button button)
                {
                    // Native UIKit action sheet presented from the key window's root view
                    // controller, bypassing MAUI's own dialogs.
                    UIAlertController actionSheet = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
                    // The action runs after this handler has returned, so this catch block cannot
                    // see its errors; InportFavorites logs its own.
                    actionSheet.AddAction(UIAlertAction.Create(Resouce.InportFavorites, UIAlertActionStyle.Default, async _ => await InportFavorites()));
                    actionSheet.AddAction(UIAlertAction.Create(Resouce.Cancel, UIAlertActionStyle.Cancel, null));
                    UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(actionSheet, true, null);

                }
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// レイヤーメニューのクリック(iOS用)
        /// </summary>
        private void btnLayerMenu_Clicked(object sender, EventArgs e)
        {
            LayerList layerData;
            try
            {
                if (sender is Button button)
                {
                    // The button's BindingContext is the layer row it belongs to; any other
                    // context shows no menu.
                    var data = button.BindingContext;
                    {
                        if (data is LayerList == true)
                        {
                            {
                                layerData = data as LayerList;
                                UIAlertController actionSheet = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
                                // The selected layer is captured in each action's lambda, so the
                                // chosen action applies to that row even after the sheet closes.
                                actionSheet.AddAction(UIAlertAction.Create(Resouce.Edit, UIAlertActionStyle.Default, async _ => await MenuEditLayer(layerData)));
                                if (isDeleteAllowed == true)
                                {
                                    actionSheet.AddAction(UIAlertAction.Create(Resouce.Delete, UIAlertActionStyle.Default, async _ => await MenuDeleteLayer(layerData)));
                                }
                                actionSheet.AddAction(UIAlertAction.Create(Resouce.Cancel, UIAlertActionStyle.Cancel, null));
                                UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(actionSheet, true, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }




        /// <summary>
        /// 初回起動時のレイヤー表示に使用
        /// </summary>
        private void LoadLayer()
        {
            _viewModel.LayerLists.Add(new LayerList() { LayerName = "カット" });
            _viewModel.LayerLists.Add(new LayerList() { LayerName = "点線カット" });
            _viewModel.LayerLists.Add(new LayerList() { LayerName = "罫引き" });
        }

        /// <summary>
        /// Favoriteを読み込む
        /// </summary>
        /// <returns></returns>
        private bool LoadFavoriteDataJson(out FavoriteJson favoriteJson)
        {
            favoriteJson = null;
            string filePath = "";
            if (DataManager.Instance.InputFileList.InputFilePaths != null)
            {
                filePath = DataManager.Instance.InputFileList.InputFilePaths.Favorite;
                if (File.Exists(filePath))
                {
                    favoriteJson = FavoriteJson.ReadFromJson(filePath);
                }
            }
            return true;
        }

        /// <summary>
        /// メニューのレイヤーを追加
        /// </summary>
        private async Task MenuLayerAdd()
        {
            //エラーメッセージを表示
            List<string> ngNamelist = new List<string>();
            // Fills the list with names the entry popup must reject, so the new layer cannot reuse
            // one.
            _viewModel.MakeErrNameList(ref ngNamelist);
            GeneralPurpose1EntryPopupView popup = new GeneralPurpose1EntryPopupView(Resouce.LayerName, ngNamelist, "");
            object data = await this.ShowPopupAsync(popup);
            // A null result means the entry popup was cancelled, so no layer is added.
            if (data == null)
            {
                return;
            }
            _viewModel.LayerAdd(data.ToString());
        }

        /// <summary>
        /// Favoritesから取込み
        /// </summary>
        /// <remarks>ポップアップではシートの読み込みが正常にできないので画面遷移</remarks>
        private async Task InportFavorites()
        {
            ImportLayerPage? importPage = null;
            try
            {
                // Confirmation popup first; the import window opens only when it returns true.
                GeneralPurposePopupView popup = new GeneralPurposePopupView(Resouce.MMsgCreateLayers, new string[] { "" });

                object data = await this.ShowPopupAsync(popup);
                if (data != null && (bool)data)
                {
                    // Covers the page so it cannot be used while the import window is open; the
                    // Destroying handler hides it again.
                    InputBlocker.IsVisible = true;

                    importPage = new ImportLayerPage();

                    // セカンドウィンドウの生成と表示
                    _childWindow = new Window(importPage)
                    {
                        Title = Resouce.LayerSetting + " > " + Resouce.InportFavorites,
                    };

                    // セカンドウィンドウ破棄時のイベントハンドラを追加
                    _childWindow.Destroying += (s, args) =>
                    {
                        // An empty list means nothing was chosen. Layers are added before
                        // CreatePreset so the presets have their layers to attach to.
                        var importedLayerList = importPage!.LoadLayerNameList;
                        // If nothing was chosen in the import window, no layers or presets are
                        // added, but the blocker is still hidden.
                        if (importedLayerList.Count > 0)
                        {

                            // 親画面にインポートしたレイヤー情報をセット
                            _viewModel.FavoriteLayerAdd(importedLayerList);

                            // プリセットを引き継いでインポート
                            _viewModel.CreatePreset(importPage.LoadConditionSelectType);
                        }
                        InputBlocker.IsVisible = false;
                    };

                    // Opens the import window at a fixed size; this method returns without
                    // waiting, and the result arrives later through Destroying.
                    Utility.OpenSizedWindows(_childWindow, Const.SIZE_IMPORT_LAYER_PAGE_W, Const.SIZE_IMPORT_LAYER_PAGE_H);
                }
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// メニューのレイヤーを編集
        /// </summary>
        private async Task MenuEditLayer(LayerList layer)
        {
            try
            {
                //エラーメッセージを表示
                List<string> ngNamelist = new List<string>();
                // The name list is built before the popup opens, and the popup starts with the
                // current layer name filled in.
                _viewModel.MakeErrNameList(ref ngNamelist);
                GeneralPurpose1EntryPopupView popup = new GeneralPurpose1EntryPopupView(Resouce.LayerName, ngNamelist, layer.LayerName);
                // A result that is not a string, including null on cancel, becomes null and the
                // rename is skipped.
                string? newLayerName = await this.ShowPopupAsync(popup) as string;
                if (newLayerName != null && !string.IsNullOrEmpty(newLayerName))
                {
                    // The layer is found by its ID, so the rename reaches the correct entry even
                    // though the name itself changes.
                    _viewModel.LayerEdit(newLayerName, layer.LayerID);
                }
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }

        }


        /// <summary>
        /// メニューのレイヤーを削除
        /// </summary>
        private async Task MenuDeleteLayer(LayerList layer)
        {
            try
            {
                //ご確認してくださいのポップアップでレイヤーを削除するか確認
                string[] msg = new string[] { Resouce.LayerName, " " + layer.LayerName };
                GeneralPurposePopupView popup = new GeneralPurposePopupView(Resouce.QMsgLayerDelete, msg);
                // First confirmation: deleting the layer itself. A null or false result stops
                // before anything is changed.
                object data = await this.ShowPopupAsync(popup);
                if (data == null || (bool)data == false)
                {
                    return;
                }
                // レイヤーに関連付いた条件プリセットがある場合には
                // 条件プリセットを削除するか確認に行く
                // Presetは、あとでまとめて削除
                List<string>presetIDList = new List<string>();
                List<string>presetNames = new List<string>();
                // Collects the IDs of presets linked to this layer; they are only queued now and
                // deleted when OK is pressed.
                _viewModel.FindPresetIdsForLayer(layer.LayerID, ref presetIDList);//関連する条件プリセットを検索

                string ret = string.Empty;
                presetNames.Clear();
                for (int i = 0; i < presetIDList.Count; i++)
                {
                    // 条件プリセットのIDから名称を取得する
                    if (PresetUtility.GetPresetNameByID(presetIDList[i], ref ret, _viewModel.presetNameListJson))
                    {
                        presetNames.Add(ret);
                    }
                }
                // The second confirmation appears only when at least one linked preset name was
                // found; declining leaves the layer in place.
                if (presetNames.Count > 0)//関連している条件プリセットがあったとき
                {
                    // Linked preset names are joined one per line for the popup body.
                    popup = new GeneralPurposePopupView(layer.LayerName + " " + Resouce.QMsgPresetDelete, new string[] { string.Join(Environment.NewLine, presetNames) });

                    data = await this.ShowPopupAsync(popup);
                    if (data == null || (bool)data == false)
                    {
                        return;
                    }
                }
                // The layer is removed from the view model before its presets are queued; nothing
                // is written to disk until OK.
                _viewModel.DeleteLayer(layer.LayerID);
                if (presetIDList.Count > 0)
                {
                    _viewModel.AddDeletePresetIDList(presetIDList);
                }
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private async void btnOk_Clicked(object sender, EventArgs e)
        {
            try
            {
                CheckMessagePopupView popup = new CheckMessagePopupView(Resouce.MMsgNoLayerSettingErr);
                // At least one layer is required; with an empty list, the message popup is shown
                // and nothing is saved or closed.
                if (_viewModel.LayerLists.Count < 1)
                {
                    await this.ShowPopupAsync(popup);
                    return;
                }
                LogOut.Instance.LogInfo("OK Button Clicked");
                //JSON書き込み
                _viewModel.WriteLayerDataJson();
                _viewModel.WritePresetNameListDataJson();

                // Deletes the presets queued by MenuDeleteLayer during this session.
                _viewModel.ExecutDeletePresetIDList();//レイヤーに紐づくものを役目を終えた条件プリセットを削除

                // The window closes only when writing and deleting finish without an exception; on
                // failure the error is logged and the page stays open.
                Close();
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Clicked(object sender, EventArgs e)
        {
            try
            {
                LogOut.Instance.LogInfo("Cancel Button Clicked");
                //Favoriteからインポートされているレイヤー名であれば、何もせずに閉じる。
                //そうじゃない(初回起動時の3レイヤーや、すでにjsonにある)の時はFavoriteインポートファイルを削除する。
                _viewModel.DeleteFavoriteImportPreset();
                Close();
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// ボタン等での閉じる動作
        /// </summary>
        private void Close()
        {
            var window = this.Window; // `this.Window` は現在の画面を表すウィンドウ
            // A page that is not hosted in a window has nothing to close, so the call is skipped.
            if (window != null)
            {
                Microsoft.Maui.Controls.Application.Current?.CloseWindow(window);  // UI スレッドで実行
            }
        }
    }
}
