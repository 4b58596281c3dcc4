/*
 * Runs the main preset-list screen: the constructor loads the machine info JSON and the preset
 * list into a MainViewModel that becomes the BindingContext, and any load failure clears
 * savePresetList and calls loadErr to swap the normal layout for an error label. Button handlers
 * open UIKit action sheets whose actions go to import, export, select-all, edit, rename, copy or
 * delete, each delegating the data change to the view model. Edit, layer-setting and default-color
 * windows share the single _childWindow field and the InputBlocker overlay. When a child window is
 * destroyed, SubWindowDestroying hides the overlay, reloads the preset list for some page types
 * and clears the field. The preset list is written back when the page disappears and before a new
 * preset is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;

namespace CutSettingTool
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// First application window found at construction; its Destroying event closes any open
        /// child window, and loadErr resizes it.
        /// </summary>
        private Window? _mainWindow;
        /// <summary>
        /// Only one child window is tracked at a time: each opener overwrites this reference and
        /// SubWindowDestroying sets it back to null.
        /// </summary>
        private Window? _childWindow;
        private ViewModel.MainViewModel _mainViewModel;
        private string presetFileDir = @"C:\Work\プリセットファイル";
        public MainPage()
        {
            // XAMLの初期化
            InitializeComponent();
            // ページのイベントハンドラを登録 
            _mainWindow = Application.Current?.Windows.FirstOrDefault();
            // Subscribing here means closing the main window also closes whichever child window is
            // open at that moment.
            if (_mainWindow != null) _mainWindow.Destroying += _mainWindow_Destroying;

            _mainViewModel = new ViewModel.MainViewModel();
            // LoadMachineInfoJson returns false only when no machine info path is configured; a
            // configured path whose file is missing still returns true, with ModoInfo left null.
            if (LoadMachineInfoJson() == false)
            {
                // A false savePresetList marks startup as failed and is checked after the preset
                // list has also been tried.
                _mainViewModel.savePresetList = false;
            }
            if (Data.DataManager.Instance.ModoInfo != null)
            {
                string workModelName = "";
                // The model name is replaced only when GetStringFromTagname reports success;
                // otherwise the view model keeps its own value.
                if (Common.Utility.GetStringFromTagname(Data.DataManager.Instance.ModoInfo.Machine.Name, ref workModelName))
                {
                    _mainViewModel.ModelName = workModelName;
                }
            }

            // Reorder notifications from the view model are turned into a rewrite of the preset
            // name list JSON.
            _mainViewModel.NotifyViewReorderSorted += ViewModel_NotifyViewReorderSorted;
            BindingContext = _mainViewModel;
            // A failed preset list load marks startup as failed in the same way as a missing
            // machine info path.
            if (_mainViewModel.LoadPrisetListJson() == false)
            {
                _mainViewModel.savePresetList = false;
            }
            // Either failure ends in loadErr, which hides the normal layout and shows the error
            // label with this message.
            if (_mainViewModel.savePresetList == false)
            {
                loadErr("Unable to start correctly.Exiting.");
            }

        }

        /// <summary>
        /// ページ表示前の処理
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            string errMsg = "";
            // Both versions are parsed as en-US doubles so a dot separator works under any system
            // locale; e.g. file "1.3" against schema "1.2" gives 1.3 > 1.2 and the error path,
            // while an equal or lower version passes. Being compared as decimal numbers, "1.10"
            // counts as 1.1.
            if (Convert.ToDouble(_mainViewModel.presetNameListJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) >
                Convert.ToDouble(Common.Const.PRESETLIST_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
            {
                //ファイルバージョン不整合のエラーメッセージ
                errMsg = Translate.LocalizationManager.GetString("M_CutSettingToolStartJsonErr");
                // The message is extended with the application major.minor version recorded in the
                // preset list file.
                errMsg += Translate.LocalizationManager.GetString("M_FileCreateFineCutVer") +
                _mainViewModel.presetNameListJson.Application.MajorVersion + "." +
                _mainViewModel.presetNameListJson.Application.MinorVersion;
                //読み込み失敗
                _mainViewModel.savePresetList = false;
                // loadErr also clears savePresetList, so the assignment just above is repeated
                // there.
                loadErr(errMsg);
            }
        }

        /// <summary>
        /// Switches the page into its error state: hides layoutItem, shows lblFileLoadErr, sets
        /// both MinimumHeight and Height of the main window to 200, stores the message in the view
        /// model and clears savePresetList.
        /// </summary>
        private void loadErr(string errMsg)
        {
            layoutItem.IsVisible = false;
            lblFileLoadErr.IsVisible = true;
            // The null-forgiving operator requires that a window was found in the constructor;
            // with none, this line throws.
            _mainWindow!.MinimumHeight = 200;
            _mainWindow.Height = 200;
            _mainViewModel.LoadFileErrMsg = errMsg;
            _mainViewModel.savePresetList = false;
        }

        /// <summary>
        /// 読み込みボタン押下処理
        /// プリセットファイル選択時の処理を実施
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileOperation_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (sender is Button button)
                {
                    var alert = UIKit.UIAlertController.Create(null, null, UIKit.UIAlertControllerStyle.ActionSheet);
                    alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Inport, UIKit.UIAlertActionStyle.Default, async _ => await InportPriset()));
                    // The loop breaks at the first selected item, so selectCnt is only ever 0 or 1
                    // and Export is offered only when at least one preset is selected.
                    int selectCnt = 0;
                    for (int i = 0; i < _mainViewModel.ConditionPresetLists.Count(); i++)
                    {
                        if (_mainViewModel.ConditionPresetLists[i].IsSelect) { selectCnt++; break; }
                    }  
                    if(selectCnt > 0) alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Export, UIKit.UIAlertActionStyle.Default, async _ => await ExportPriset()));
                    // SelectAllItems gets true for Select All and false for Deselect All.
                    alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.SelectAll, UIKit.UIAlertActionStyle.Default, (action) => _mainViewModel.SelectAllItems(true)));
                    alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.DeselectAll, UIKit.UIAlertActionStyle.Default, (action) => _mainViewModel.SelectAllItems(false)));
                    alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Cancel, UIKit.UIAlertActionStyle.Cancel, null));

                    // The sheet is presented from the key window's root view controller; if that
                    // controller is null the sheet is simply not shown.
                    UIKit.UIApplication.SharedApplication.KeyWindow!.RootViewController?.PresentViewController(alert, true, null);
                }
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// プリセットメニューボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPresetMenu_Clicked(object sender, EventArgs e)
        {
            try
            {
                // index is computed inside the Rename and Delete callbacks, so it is the preset's
                // list position at the moment the user chooses the action, not when the sheet was
                // built.
                int index = -1;
                if (sender is Button button)
                {
                    //編集
                    if (button.BindingContext is ViewModel.ConditionPresetList conditionPresetList)
                    {
                        var alert = UIKit.UIAlertController.Create(null, null, UIKit.UIAlertControllerStyle.ActionSheet);
                        // Edit opens the edit window for this existing preset (isNew false).
                        alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Edit, UIKit.UIAlertActionStyle.Default, action => EditWindowOpen(false, conditionPresetList)));
                        alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.NameChange, UIKit.UIAlertActionStyle.Default, async action => { index = _mainViewModel.ConditionPresetLists.IndexOf(conditionPresetList); await RenamePriset(conditionPresetList, index); }));
                        alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Copy, UIKit.UIAlertActionStyle.Default, async action => await CopyPriset(conditionPresetList)));
                        alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Delete, UIKit.UIAlertActionStyle.Default, async action => { index = _mainViewModel.ConditionPresetLists.IndexOf(conditionPresetList); await DeletePriset(conditionPresetList, index); }));

                        alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Cancel, UIKit.UIAlertActionStyle.Cancel, null));

                        UIKit.UIApplication.SharedApplication.KeyWindow!.RootViewController!.PresentViewController(alert, true, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// プリセット追加押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlus_Clicked(object sender, EventArgs e)
        {
            try
            {
                // EditWindowOpen is async void, so this catch only sees exceptions thrown before
                // its first await.
                EditWindowOpen(true);
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }

        }

        private void ViewModel_NotifyViewReorderSorted(object sender, EventArgs e)
        {
            try
            {
                // Writes the name list JSON again so the stored order follows the reordered view.
                _mainViewModel.UpdatePresetNameListJson();
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }

        }

        private void btnOk_Clicked(object sender, EventArgs e)
        {
            try
            {
                AppFinish();
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }

        }

        /// <summary>
        /// Any error thrown by WritePrisetListJson here is not caught, so base.OnDisappearing would
        /// be skipped.
        /// </summary>
        protected override void OnDisappearing()
        {
            // ページが非表示になる前にプリセットリストを保存
            _mainViewModel.WritePrisetListJson();
            base.OnDisappearing();
        }

        private void _mainWindow_Destroying(object? sender, EventArgs e)
        {
            try
            {
                // Closes the child window, if one is open, together with the main window.
                if (_childWindow != null) Application.Current?.CloseWindow(_childWindow);//サブページがnull以外ならサブページも閉じる

            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }
        }

        private void btnLayerSetting_Clicked(object sender, EventArgs e)
        {
            // The task from LayerSettingOpen is not awaited here; LayerSettingOpen logs its own
            // exceptions.
            LayerSettingOpen();
        }
        private void btnDefoultColorSet_Clicked(object sender, EventArgs e)
        {
            try
            {
                // InputBlocker stays visible while the child window is open and is hidden again by
                // SubWindowDestroying.
                InputBlocker.IsVisible = true;
                var newPage = new View.DefaultColorSetPage();
                _childWindow = new Window(newPage) { Title = Common.Resouce.DefaultColorSet }; // WindowオブジェクトにNewPageを割り当て
                _childWindow.Destroying += async (s, args) =>
                {
                    await SubWindowDestroying();
                };
                 
                // The default color window is opened with its own size constants.
                Common.Utility.OpenSizedWindows(_childWindow, Common.Const.SIZE_DEF_CLSET_PAGE_W, Common.Const.SIZE_DEF_CLSET_PAGE_H);
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }
        }
        /// <summary>
        /// 条件編集画面
        /// </summary>
        /// <param name="conditionPresetList"></param>
        private async void EditWindowOpen(bool isNew, ViewModel.ConditionPresetList? conditionPresetList = null)
        {
            // editInfo is filled either from the new-preset popup or from the existing preset,
            // then passed to the EditPage.
            ViewModel.PresetEditInfo editInfo = new ViewModel.PresetEditInfo();
            if (isNew)
            {
                // The list is saved first because closing a new-preset edit window reloads the
                // list from the file, which would otherwise replace unsaved in-memory changes.
                _mainViewModel.WritePrisetListJson();
                View.PopupView.NewPopupView popup = new View.PopupView.NewPopupView();

                object? result = await this.ShowPopupAsync(popup);
                // Only a result that is boolean true continues; a null or false result cancels
                // creation.
                if (result != null && (bool)result == true)
                {
                    editInfo.PresetType = popup.PresetType;
                    editInfo.ColorMode = popup.ColorMode;
                }
                else return;
                // レイヤ数未確定の場合のメッセージ
                if (editInfo.PresetType == Common.PresetType.Layer && _mainViewModel.CheckLayerSetting() == false)
                {
                    // メッセージ
                    var popupRtoS = new View.PopupView.CheckMessagePopupView();
                    result = await this.ShowPopupAsync(popupRtoS);
                    await LayerSettingOpen();
                }

                // レイヤ数未確定の場合、キャンセル
                if (editInfo.PresetType == Common.PresetType.Layer && _mainViewModel.CheckLayerSetting() == false)
                {
                    return;
                }

                editInfo.IsNew = isNew;
                // New presets start with the placeholder name until they are named in the edit
                // page.
                editInfo.PresetName = Common.Resouce.NameNotSet;

            }
            else
            {
                // With a null preset or null PresetInfo, editInfo keeps its defaults and the
                // window still opens.
                if (conditionPresetList != null && conditionPresetList.PresetInfo != null)
                {
                    editInfo.IsNew = isNew;
                    editInfo.PresetName = conditionPresetList.PresetInfo.PresetName;
                    editInfo.PresetType = conditionPresetList.PresetInfo.PresetType;
                    editInfo.PresetID = conditionPresetList.PresetInfo.PresetID;
                }
            }
            InputBlocker.IsVisible = true;
            var newPage = new View.EditPage(editInfo);
            // The child window title is the preset name, so new presets show the placeholder name.
            _childWindow = new Window(newPage) { Title = editInfo.PresetName }; // WindowオブジェクトにNewPageを割り当て
            _childWindow.Destroying += async (s, args) =>
            {
                await SubWindowDestroying();
            };

            Common.Utility.OpenSizedWindows(_childWindow, Common.Const.SIZE_EDIT_PAGE_W, Common.Const.SIZE_EDIT_PAGE_H);
        }
        /// <summary>
        /// レイヤ設定画面を開く
        /// </summary>
        private async Task LayerSettingOpen()
        {
            try
            {
                InputBlocker.IsVisible = true;
                var newPage = new View.LayerSettingPage();
                // The completion source is set from the Destroying handler after
                // SubWindowDestroying finishes, so an awaiting caller resumes only after the
                // window has closed and the list has been reloaded.
                var tcs = new TaskCompletionSource();
                _childWindow = new Window(newPage) { Title = Common.Resouce.LayerSetting };
                _childWindow.Destroying += async (s, args) =>
                {
                    await SubWindowDestroying();
                    tcs.TrySetResult();
                };
 
                // The window is opened on the main thread because this method can be awaited from
                // async callbacks.
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    Common.Utility.OpenSizedWindows(_childWindow, Common.Const.SIZE_LAYER_SETTING_PAGE_W, Common.Const.SIZE_LAYER_SETTING_PAGE_H);
                });
                // Waits here until the layer setting window is destroyed.
                await tcs.Task; 
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }
        }
        /// <summary>
        /// サブウィンドウ削除時処理
        /// </summary>
        /// <returns></returns>
        private async Task SubWindowDestroying()
        {
  
            // The overlay is hidden through the main thread queue, so it may disappear only after
            // this method has continued.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                InputBlocker.IsVisible = false;
            });
            // The list is reloaded for a new-preset edit page, the layer setting page and the
            // default color page; closing the edit page of an existing preset causes no reload
            // here.
            if (_childWindow?.Page is View.EditPage editPage)
            {
                if (editPage._isNew)
                { 
                    _mainViewModel.LoadPrisetListJson();
                }
              
            }
            if (_childWindow?.Page is View.LayerSettingPage)
            {
                _mainViewModel.LoadPrisetListJson();
            }
            if (_childWindow?.Page is View.DefaultColorSetPage)
            {
                _mainViewModel.LoadPrisetListJson();
            }
            // Clearing the field keeps a later main-window Destroying from closing a window that
            // is already gone.
            _childWindow = null;
            // The 100 ms delay runs before the returned task completes, so LayerSettingOpen's
            // completion source is set at least 100 ms after the window closes.
            await Task.Delay(100);
        }
        private async Task CopyPriset(ViewModel.ConditionPresetList conditionPresetList)
        {
            // The popup gets three strings: the copy-source label, the source preset's name and
            // the preset-name label.
            string[] msg = { Common.Resouce.CopyOriginal, conditionPresetList.PresetInfo.PresetName, Common.Resouce.PresetName };
            List<string> errNameList = new List<string>();
            // MakeErrNameList fills the list of names handed to the entry popup together with the
            // source preset's name.
            _mainViewModel.MakeErrNameList(ref errNameList);
            // エントリ名入力画面
            View.PopupView.GeneralPurpose1EntryPopupView popup = new View.PopupView.GeneralPurpose1EntryPopupView(msg, errNameList, conditionPresetList.PresetInfo.PresetName);
            var result = await this.ShowPopupAsync(popup);
            // A null result means nothing was entered; an empty string is also ignored.
            if (result != null)
            {
                string presetName = result.ToString()!;
                if (!string.IsNullOrEmpty(presetName))
                {
                    string errMsg = string.Empty;
                    // When PresetDuplicate returns false, the error text it wrote into errMsg is
                    // shown in a message popup.
                    if (_mainViewModel.PresetDuplicate(conditionPresetList.PresetInfo, presetName, ref errMsg) == false)
                    {
                        var popupRtoS = new View.PopupView.CheckMessagePopupView(errMsg);
                        await this.ShowPopupAsync(popupRtoS);
                    }
                }
            }
        }
        private async Task DeletePriset(ViewModel.ConditionPresetList conditionPresetList, int index)
        {
            View.PopupView.GeneralPurposePopupView popup = new View.PopupView.GeneralPurposePopupView(new string[] { conditionPresetList.PresetInfo.PresetName, Common.Resouce.QMsgDeleteIt });

            // Only a boolean true result deletes; any other result, including dismissal, leaves
            // the list unchanged.
            if (await this.ShowPopupAsync(popup) is bool result)
            {
                if (result) _mainViewModel.PresetDelete(index);
            }
        }
        private async Task RenamePriset(ViewModel.ConditionPresetList conditionPresetList, int index)
        {
            List<string> errNameList = new List<string>();
            _mainViewModel.MakeErrNameList(ref errNameList);
            View.PopupView.GeneralPurpose1EntryPopupView popup = new View.PopupView.GeneralPurpose1EntryPopupView(Common.Resouce.PresetName, errNameList, conditionPresetList.PresetInfo.PresetName);

            // The rename goes through only when the popup returns a non-empty string; PresetEdit
            // applies it at the index captured when the menu action was chosen.
            if (await this.ShowPopupAsync(popup) is string result)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    string errMsg = string.Empty;
                    if (_mainViewModel.PresetEdit(index, result, ref errMsg) == false)
                    {
                        View.PopupView.CheckMessagePopupView popup2 = new View.PopupView.CheckMessagePopupView(errMsg);
                        await this.ShowPopupAsync(popup2);
                    }
                }
            }
        }


        /// <summary>
        /// 機種情報Json読み込み
        /// </summary>
        /// <returns></returns>
        private bool LoadMachineInfoJson()
        {
            // InputFilePaths is assumed non-null here; only a null MachineInfo path returns false.
            if (Data.DataManager.Instance.InputFileList.InputFilePaths!.MachineInfo == null)
            {
                return false;
            }
            else
            {
                JsonAccess.Data.MachineInfoJson? modoSetingInfo = null;
                string tmppath = Data.DataManager.Instance.InputFileList.InputFilePaths.MachineInfo;
                // A missing file leaves modoSetingInfo null, which is still stored and still
                // counts as success.
                if (File.Exists(tmppath))
                {
                    modoSetingInfo = JsonAccess.Data.MachineInfoJson.ReadFromJson(tmppath);
                }

                // 機種情報をDataManagerに設定
                Data.DataManager.Instance.ModoInfo = modoSetingInfo;
            }
            return true;
        }

        /// <summary>
        /// Same pattern as LoadMachineInfoJson for the cut condition file, except that a null
        /// InputFilePaths also returns false; the result is stored in CutConfition.
        /// </summary>
        private bool LoadCutConditionJson()
        { 
            if (Data.DataManager.Instance.InputFileList.InputFilePaths?.CutCondition == null)
            {
                return false;
            }
            else
            {
                JsonAccess.Data.CutConditionJson? tmpCutcondition = null;
                string tmppath = Data.DataManager.Instance.InputFileList.InputFilePaths.CutCondition;
                if (File.Exists(tmppath))
                {
                    tmpCutcondition = JsonAccess.Data.CutConditionJson.ReadFromJson(tmppath);
                }

                Data.DataManager.Instance.CutConfition = tmpCutcondition;
            }
            return true;
        }
        private async Task InportPriset()
        {
            try
            {
                // The picker filter uses a different extension constant for WinUI and for Mac
                // Catalyst.
                var customFileType = new FilePickerFileType(
                                new Dictionary<DevicePlatform, IEnumerable<string>>
                                {
                                    { DevicePlatform.WinUI, new[] { Common.Const.PRESET_EXTENSION } },
                                    { DevicePlatform.MacCatalyst, new[] { Common.Const.PRESET_EXTENSION_MAC } }
                                });

                var result = await FilePicker.PickAsync(new PickOptions
                {
                    FileTypes = customFileType
                });
                // PickAsync returns null when the user cancels, and then nothing is imported.
                if (result != null)
                {
                    var filePath = result.FullPath;
                    string importErr = string.Empty;
                    _mainViewModel.PresetImport(filePath, ref importErr);
                    // Any non-empty import error text is shown to the user; an empty string means
                    // the import reported no problem.
                    if(importErr != string.Empty)
                    {
                        var popupRtoS = new View.PopupView.CheckMessagePopupView(importErr);
                        await this.ShowPopupAsync(popupRtoS);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }

        }
        private async Task ExportPriset()
        {
            try
            {
                // The save dialog starts with the default export file name and the preset
                // extension; a null path means the user cancelled.
                var filePath = await Common.FileSavePickerService.SaveFileAsync(Common.Const.PRESET_EXPORT_FILENAME_DEF, new[] { Common.Const.PRESET_EXTENSION });
                if (filePath != null)
                {
                    _mainViewModel.PresetExport(filePath);
                }
            }
            catch (Exception ex)
            {
                Common.LogOut.Instance.LogError(ex);
            }

        }

        private void AppFinish()
        {
            // Quitting ends the application directly; when Application.Current is null this does
            // nothing.
            Application.Current?.Quit();
        }

    }
}
