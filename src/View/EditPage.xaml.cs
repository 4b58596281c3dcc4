/*
 * Runs the preset edit screen: the constructor copies the caller's PresetEditInfo into an
 * EditViewModel, loads machine info, cut conditions and either fresh or saved preset data, then
 * hides the controls that the machine or the preset type does not use. The same view model is the
 * page's binding context and is handed to the three sub-views, so all of them share one state.
 * OnAppearing checks the loaded JSON file versions against the supported schema versions and may
 * close the window. OK validates the input, asks for a name for new presets, writes the preset and
 * closes the window. Color entries are edited through popups, and layer settings open in a child
 * window whose Destroying handler reloads the layer list.
 */
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Translate;
using CutSettingTool.View.PopupView;
using CutSettingTool.ViewModel;
using CommunityToolkit.Maui.Views;

namespace CutSettingTool.View;

public partial class EditPage : ContentPage
{
    /// <summary>
    /// The single view model for the page, also shared by vwLayout, vwTombo and vwOutput. Every
    /// load, save and visibility decision goes through it.
    /// </summary>
    private EditViewModel _editViewModel;
    /// <summary>
    /// Holds the layer settings window only while it is open. Its Destroying handler resets this to
    /// null, and OnDisappearing closes it if it is still set.
    /// </summary>
    private Window _childWindow = null;

    /// <summary>
    /// Copied from PresetEditInfo.IsNew. OnAppearing uses it to decide whether the color list
    /// version is checked.
    /// </summary>
    public bool _isNew = false;

    /// <summary>
    /// Reads the view model's name, so after OK on a new preset it returns the name entered in the
    /// name popup.
    /// </summary>
    public string PresetName
    {
        get { return _editViewModel._presetName; }
    }

    /// <summary>
    /// Order matters here: machine info must be loaded before the visibility checks, and preset
    /// data before the layer list decision. The preset type must be final before the radio buttons
    /// are set.
    /// </summary>
    public EditPage(PresetEditInfo editList)
    {
        InitializeComponent();

        _editViewModel = new EditViewModel
        {
        };

        // 変化するものはXAML_CSを文をここに書かないといけない。
        BindingContext = _editViewModel;

        // These values are copied into fields before any load call, because the load and
        // initialize methods below run on the view model's own fields.
        _isNew = editList.IsNew;
        _editViewModel._isNew = editList.IsNew;
        _editViewModel._presetName = editList.PresetName;
        _editViewModel._presetType = editList.PresetType;
        _editViewModel._colorMode = editList.ColorMode;

        _editViewModel._presetID = editList.PresetID;

        _editViewModel.LoadMachineInfoJson();

        // カット条件を読み出す
        _editViewModel.LoadCutConditionJson();

        // 新規保存時（プリセット設定情報・レイヤーリスト・カラーリスト初期化する）
        if (editList.IsNew)
        {
            // A new preset starts from initialized data; an existing one is read by its ID.
            _editViewModel.InitializePresetData();
        }
        else
        {
            // 編集・上書き保存時

            // 保存しているプリセット設定情報読出し
            _editViewModel.LoadPresetInfoJson(editList.PresetID);
        }

        // レイヤーカットの時、レイヤーリストを取得する
        if (_editViewModel._presetInfoJson.Preset.FavoriteType == Common.PresetType.Layer)
        {
            // The layer list is loaded only for layer presets. OnAppearing reads _layerListJson
            // under the same FavoriteType condition.
            _editViewModel.LoadLayerListJson();
        }

        // プリセット条件はプリセットのファイルが情報が優先する。
        if (!editList.IsNew)
        {
            // For existing presets, the type and color mode stored in the file override what the
            // caller passed. The radio buttons below therefore follow the file.
            _editViewModel._presetType = _editViewModel._presetInfoJson.Preset.FavoriteType;
            _editViewModel._colorMode = _editViewModel._presetInfoJson.Preset.ColorMode;
        }

        //カットプロッタービュー
        if (_editViewModel._machineInfoJson != null && _editViewModel._machineInfoJson.OutputCondition != null)
        {
            // ツール指定設定
            if (!_editViewModel._machineInfoJson.OutputCondition.ToolSpecification)
            {
                // These flags are only ever switched off here. If OutputCondition is missing, the
                // view model's defaults stay as they are.
                _editViewModel.VisibleToolSpecification = false;
            }

            // 条件名指定設定
            if (!_editViewModel._machineInfoJson.OutputCondition.ConditionNameSpecification)
            {
                _editViewModel.VisibleConditionNameSpecification = false;
            }

            // トンボがどれもなければ非表示(項目自体がなければ、タブのモデルと同じく既定の表示のまま)
            if (_editViewModel._machineInfoJson.TomboType != null && !(_editViewModel._machineInfoJson.TomboType.SquareTombo ||
                _editViewModel._machineInfoJson.TomboType.OutTombo ||
                _editViewModel._machineInfoJson.TomboType.InTombo ||
                _editViewModel._machineInfoJson.TomboType.GravoTombo ||
                _editViewModel._machineInfoJson.TomboType.GravoCameraTombo ||
                _editViewModel._machineInfoJson.TomboType.FreeTombo ||
                _editViewModel._machineInfoJson.TomboType.TeachingTombo ||
                _editViewModel._machineInfoJson.TomboType.DesignatedLayerTombo))
            {
                // The tombo tab is hidden only when TomboType exists and all eight of its flags
                // are false. A missing TomboType leaves the default visibility.
                _editViewModel.VisibleTomboTab = false;
            }
        }

        // Each sub-view gets the same instance, so edits in one tab are seen by the others and by
        // the save path.
        vwLayout.SetViewModel(_editViewModel);
        vwTombo.SetViewModel(_editViewModel);
        vwOutput.SetViewModel(_editViewModel);

        // Any type other than Color takes the layer branch. Each branch hides the other type's
        // radio button and button, checks its own radio button and sets the localized heading.
        if (_editViewModel._presetType == Common.PresetType.Color)
        {
            rbtFtLayer.IsVisible = false;
            btnLayerListSettings.IsVisible = false;

            rbtFtColor.IsChecked = true;
            _editViewModel.StrFavoriteSettings = LocalizationManager.GetString("FavoriteSettingsColor");
        }
        else
        {
            rbtFtColor.IsVisible = false;
            btnAddColor.IsVisible = false;

            rbtFtLayer.IsChecked = true;
            _editViewModel.StrFavoriteSettings = LocalizationManager.GetString("FavoriteSettingsLayer");
        }

        // Called last, after the preset type, color mode and visibility flags are settled.
        _editViewModel.PresetComboSetJson();
        _editViewModel.PresetDataSetJson();
    }

    /// <summary>
    /// Runs after construction, so all JSON has been loaded. Being async void, any exception thrown
    /// here is not caught by a caller.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        bool errorEvent = false;
        // Stays null for the cut condition case, which is passed to GetFileVersionErrMsg as null.
        ApplicationInfo app = null;

        // 表示前にoutdateなjsonなら表示しない。
        if (Convert.ToDouble(_editViewModel._presetInfoJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.PRESET_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
        {
            // Versions are parsed as doubles with en-US culture, so the dot is the decimal
            // separator on any device locale. For example, file "1.2" against schema "1.1" gives
            // 1.2 > 1.1, an error. "1.10" parses as 1.1 and passes. Only the first failing check
            // in this else-if chain is reported.
            app = _editViewModel._presetInfoJson.Application;
            errorEvent = true;
        }
        else if (_editViewModel._presetInfoJson.Preset.FavoriteType == Common.PresetType.Layer &&
            Convert.ToDouble(_editViewModel._layerListJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.LAYERLIST_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
        {
            // Reached only for layer presets, where the constructor loaded _layerListJson.
            app = _editViewModel._layerListJson.Application;
            errorEvent = true;
        }
        else if (_isNew && _editViewModel._presetInfoJson.Preset.FavoriteType == Common.PresetType.Color &&
            Convert.ToDouble(_editViewModel._colorListJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.COLORLIST_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
        {
            // The color list version is checked only for new presets.
            app = _editViewModel._colorListJson.Application;
            errorEvent = true;
        }
        else if(_editViewModel._cutConditionJson != null && _editViewModel._cutConditionJson.CutConditions != null &&
            Convert.ToDouble(_editViewModel._cutConditionJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.CUTCONDITION_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
        {
            app = null;
            // This check is skipped when the cut condition JSON or its CutConditions list is null.
            errorEvent = true;
        }

        if (errorEvent)
        {
            //「プリセットが不正です。(お使いのプリセットは現バージョンでは編集できません。)」
            var popup = new GeneralPurposePopupView(PresetUtility.GetFileVersionErrMsg(app));

            object ret = await this.ShowPopupAsync(popup);

            // A null or false popup result closes the window; only true keeps the editor open.
            if (ret == null || (bool)ret == false)
            {
                Close();
            }
        }
    }

    //入力パラメータ変更処理（即時反映項目）
    private void CheckBoxParamChanged(object sender, CheckedChangedEventArgs e)
    {
        // Checkbox changes are applied to the UI at once through ChangeUI.
        _editViewModel.ChangeUI();
    }

    private async void btnOK_Clicked(object sender, EventArgs e)
    {
        try
        {
            // トンボの入力を確認
            string msg = string.Empty;

            // If the tombo layer name check fails, the message is shown and the method returns
            // without saving.
            if (!_editViewModel.CheckTomboLayerName(out msg))
            {
                var popup = new CheckMessagePopupView(msg);
                await this.ShowPopupAsync(popup);
                return;
            }

            List<string> errNameList = new List<string>();

            // 新規保存する場合は保存確認を出す
            if (_editViewModel._isNew)
            {
                // The list filled here is handed to the name entry popup.
                _editViewModel.MakeErrNameList(out errNameList);

                //プリセット名確認
                var popup = new GeneralPurpose1EntryPopupView(Common.Resouce.PresetName, errNameList, "");
                string retObj = await this.ShowPopupAsync(popup) as string;
                // A null or empty result cancels the save: nothing is written and the window stays
                // open.
                if (retObj != null && !string.IsNullOrEmpty(retObj))
                {
                    _editViewModel._presetName = retObj;
                }
                else
                {
                    return;
                }

                // The name and a new ID are written into the preset JSON before PresetListAdd, so
                // the list entry carries the same values as the saved file.
                _editViewModel._presetInfoJson.Preset.PresetName = retObj;

                // A new ID replaces _presetID, so WritePresetInfoJson below writes under this ID.
                _editViewModel._presetID = PresetUtility.MakeDateIDString();
                _editViewModel._presetInfoJson.Preset.PresetId = _editViewModel._presetID;

                // 新規保存したファイルを登録する
                PresetListInfo info = new PresetListInfo
                {
                    PresetType = _editViewModel._presetInfoJson.Preset.FavoriteType,
                    PresetName = _editViewModel._presetInfoJson.Preset.PresetName,
                    PresetID = _editViewModel._presetInfoJson.Preset.PresetId
                };

                _editViewModel.PresetListAdd(info);
            }

            // 書き込むデータを設定する
            _editViewModel.JsonSetPresetData();

            // プリセットを書き込む
            _editViewModel.WritePresetInfoJson(_editViewModel._presetID);

            // The window closes only after a successful write. If an exception is thrown, it is
            // logged and the page stays open.
            Close();
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }

    }

    /// <summary>
    /// Closes without writing anything; edits in the view model are dropped with the window.
    /// </summary>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        try
        {
            LogOut.Instance.LogInfo("Cancel Button Clicked");

            // Windowを閉じる
            Close();
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }

    }

    /// <summary>
    /// Closes a still-open layer settings window along with this page. base.OnDisappearing runs in
    /// finally even if closing fails.
    /// </summary>
    protected override void OnDisappearing()
    {
        try
        {
            // 別画面が開いていたら閉じる
            if (_childWindow != null)
            {
                Application.Current?.CloseWindow(_childWindow);
            }
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }
        finally
        {
            base.OnDisappearing();
        }
    }

    private void btnFavoriteMenu_Clicked(object sender, EventArgs e)
    {
        int index = -1;

        // Only a Button whose BindingContext is a FavoritesSettingsList opens the menu; any other
        // sender returns at once.
        if (sender is not Button { BindingContext: FavoritesSettingsList favoritesSettingsList })
            return;

        // Built with UIKit directly, so this menu needs an Apple platform. For non-Color preset
        // types only the Cancel action is added.
        var alert = UIKit.UIAlertController.Create("", "", UIKit.UIAlertControllerStyle.Alert);

        // 色
        if (_editViewModel._presetType == Common.PresetType.Color)
        {
            // 色を追加
            alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.AddColor, UIKit.UIAlertActionStyle.Default, async _ =>
            {
                await AddColor(favoritesSettingsList);
            }));

            // 色を編集
            alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.EditColor, UIKit.UIAlertActionStyle.Default, async _ =>
            {
                // The index is looked up when the action is tapped, not when the menu opens. It is
                // -1 if the entry is no longer in the list.
                index = _editViewModel.FavoritesSettingsLists.IndexOf(favoritesSettingsList);
                await EditColor(favoritesSettingsList, index);
            }));

            // 色を削除
            alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.DeleteColor, UIKit.UIAlertActionStyle.Default, async _ =>
            {
                index = _editViewModel.FavoritesSettingsLists.IndexOf(favoritesSettingsList);
                await DeleteColor(favoritesSettingsList, index);
            }));
        }

        // キャンセル
        alert.AddAction(UIKit.UIAlertAction.Create(Common.Resouce.Cancel, UIKit.UIAlertActionStyle.Cancel, null));

        // Presented from the key window's root view controller.
        UIKit.UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(alert, true, null);
    }

    // レイヤー設定
    private void btnLayerListSettings_Clicked(object sender, EventArgs e)
    {
        try
        {
            // 入力を禁止する
            InputBlocker.IsVisible = true;

            // The current OK/Cancel enabled states are saved first, so the Destroying handler
            // restores them instead of forcing them on.
            bool saveEnableOK = _editViewModel.EnabledOKBtn;
            bool saveEnableCancel = _editViewModel.EnabledCancelBtn;

            // 入力を禁止する
            _editViewModel.EnabledOKBtn = false;
            _editViewModel.EnabledCancelBtn = false;

            LayerSettingPage layerSettingPage = new LayerSettingPage();

            // Pushes the current favorite settings into the preset data before the layer page
            // opens.
            _editViewModel.JsonFavoriteSetPresetData();

            layerSettingPage.isDeleteAllowed = false;

            _childWindow = new Window(layerSettingPage)
            {
                Title = Common.Resouce.LayerSetting,
            };

            // Runs when the child window goes away: it reloads the layer list, refreshes the
            // favorites from it, removes the input mask and restores the buttons.
            _childWindow.Destroying += (s, args) =>
            {
                _editViewModel.LoadLayerListJson();

                _editViewModel.PresetDataSetJsonFavorite();

                // マスクを解除
                InputBlocker.IsVisible = false;

                // 入力を解除する
                _editViewModel.EnabledOKBtn = saveEnableOK;
                _editViewModel.EnabledCancelBtn = saveEnableCancel;

                // Cleared so OnDisappearing does not try to close a window that is already
                // destroyed.
                _childWindow = null;
            };

            // サイズを指定してWindowを開く
            Utility.OpenSizedWindows(_childWindow, Const.SIZE_LAYER_SETTING_PAGE_W, Const.SIZE_LAYER_SETTING_PAGE_H);
        }
        catch (System.Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }

    }

    #region お気に入り設定
    // 色追加
    private async void btnAddColor_Clicked(object sender, EventArgs e)
    {
        try
        {
            // A new entry starts in the preset's current color mode.
            FavoritesSettingsList newList = new FavoritesSettingsList();
            newList.Mode = _editViewModel._colorMode;

            await AddColor(newList);
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }
    }

    /// <summary>
    /// Builds a fixed OutputInfo with three stations, A, B and C; only C carries a VCut. It is
    /// shown in an InfoPopupView.
    /// </summary>
    private async Task DispOutputInfo()
    {
        OutputInfo outputData = new OutputInfo()
        {
            outputInfoDatas =
            {
                new OutputInfoData
                {
                     Station = "A",
                     Tool = "ペン",
                     WorkThickness = "5",
                     Speed = "10",
                     ZPos = null,
                     Pressure = "50",
                     FluteDirection = null,
                     PerforatedCut = new PerforatedCut
                     {
                         LineType = "破線",
                         A = "10",
                         B = null,
                         C = "5",
                     },
                     VCut = null,
                     ThetaCorrection = null,
                     LineAutoCut = null
                },
                new OutputInfoData
                {
                     Station = "B",
                     Tool = "ペン",
                     WorkThickness = "5",
                     Speed = "10",
                     ZPos = null,
                     Pressure = "50",
                     FluteDirection = null,
                     PerforatedCut = new PerforatedCut
                     {
                         LineType = "破線",
                         A = "10",
                         B = null,
                         C = "5",
                     },
                     VCut = null,
                     ThetaCorrection = null,
                     LineAutoCut = null
                },
                new OutputInfoData
                {
                     Station = "C",
                     Tool = "ペン",
                     WorkThickness = "5",
                     Speed = "10",
                     ZPos = null,
                     Pressure = "50",
                     FluteDirection = null,
                     PerforatedCut = new PerforatedCut
                     {
                         LineType = "破線",
                         A = "10",
                         B = null,
                         C = "5",
                     },
                     VCut = new VCut
                     {
                         Method = "ダブル",
                         Zammount = "1",
                         FoldWidth = "1",
                     },
                     ThetaCorrection = null,
                     LineAutoCut = null
                }
            }
        };

        var popup = new InfoPopupView(outputData);

        await this.ShowPopupAsync(popup);
    }


    // 色追加処理
    private async Task AddColor(FavoritesSettingsList favoritesSettingsList)
    {
        // A null popup result means the dialog was dismissed and nothing changes. Otherwise the
        // result is cast to ColorSet.
        var popup = new ColorEditPopupView(_editViewModel._presetName, StartMode.Add, favoritesSettingsList);

        object ret = await this.ShowPopupAsync(popup);

        if (ret != null)
        {
            ColorSet colorSet = (ColorSet)ret;

            // Passes -1 here, where EditColor passes the index of the entry being edited.
            if (_editViewModel.CheckColorSetConflict(-1, colorSet))
            {
                // 警告
                var errPopup = new CheckMessagePopupView(LocalizationManager.GetString("M_AlreadyRegisteredColorErr"));

                await this.ShowPopupAsync(errPopup);
            }
            else
            {
                _editViewModel.AddColorFavoriteLists(colorSet);
            }
        }
    }

    // 色編集処理
    private async Task EditColor(FavoritesSettingsList favoritesSettingsList, int index)
    {
        var popup = new ColorEditPopupView(_editViewModel._presetName, StartMode.Edit, favoritesSettingsList);

        object ret = await this.ShowPopupAsync(popup);

        if (ret != null)
        {
            ColorSet colorSet = (ColorSet)ret;

            // A conflicting color shows a warning and leaves the list unchanged.
            if (_editViewModel.CheckColorSetConflict(index, colorSet))
            {
                // 警告
                var errPopup = new CheckMessagePopupView(LocalizationManager.GetString("M_AlreadyRegisteredColorErr"));

                await this.ShowPopupAsync(errPopup);
            }
            else
            {
                _editViewModel.EditColorFavoriteLists(index, colorSet);
            }
        }
    }

    // 色削除処理
    private async Task DeleteColor(FavoritesSettingsList favoritesSettingsList, int index)
    {
        // The entry is removed only when the popup returns true; null or false keep it.
        var popup = new ColorDeletePopupView(favoritesSettingsList);

        // OKを押したら削除
        object ret = await this.ShowPopupAsync(popup);

        if (ret != null)
        {
            if ((bool)ret)
            {
                _editViewModel.DeleteColorFavoriteLists(index);
            }
        }
    }
    #endregion


    /// <summary>
    /// Closes the window that hosts this page. Nothing happens if the page is not attached to a
    /// window.
    /// </summary>
    private void Close()
    {
        var window = Window;
        if (window != null)
        {
            // Windowを閉じる
            Application.Current?.CloseWindow(window);
        }
    }
}
