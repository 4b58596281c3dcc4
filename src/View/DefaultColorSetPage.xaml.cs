/*
 * Maintains a list of default colors kept as separate RGB and CMYK collections, with only the
 * collection for the current color mode shown. The constructor creates and binds the view model,
 * loads its JSON data and enables the two import buttons only when favorite or design data is
 * present. Each time the page appears, the loaded file versions are compared with the supported
 * schema versions, and a popup can close the page. Colors are added through a popup, imported from
 * a child window whose Destroying event copies the chosen items back, or edited and deleted from
 * an action sheet. OK writes the color and preset-name JSON and closes the page, while Cancel
 * calls DeleteFavoriteImportPreset and closes without writing.
 */
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.View.PopupView;
using CutSettingTool.ViewModel;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using System.Text.Json;
using static Microsoft.Maui.Controls.Element;
using CutSettingTool.Translate;
using Microsoft.Maui.Graphics;
using System.Linq;
using CutSettingTool.JsonAccess;

namespace CutSettingTool.View
{
    public partial class DefaultColorSetPage : ContentPage
    {
        /// <summary>
        /// Holds the most recently opened import window, and each import click replaces it. Results
        /// are read in that window's Destroying handler, not through this field.
        /// </summary>
        private Window? _childWindow;
        /// <summary>
        /// Kept equal to the view model's nowColorMode by the radio button handlers. It decides
        /// which collection is visible and which mode is passed to new colors, import pages, edits
        /// and deletes.
        /// </summary>
        private ColorMode _colorMode;

        private DefaultColorSetPageModel _defaultColorSetPageModel;

        public DefaultColorSetPage()
        {
            InitializeComponent();
            // Both collections use the same row template factory, so a row looks the same in
            // either mode.
            ConditionPresetCollectionRGB.ItemTemplate = new DataTemplate(LoadColorRowTemplate);
            ConditionPresetCollectionCMYK.ItemTemplate = new DataTemplate(LoadColorRowTemplate);
            _defaultColorSetPageModel = new DefaultColorSetPageModel();
            BindingContext = _defaultColorSetPageModel;

            // Color and preset-name data load before the button checks below, while favorite data
            // loads only at the end of the constructor.
            _defaultColorSetPageModel.LoadColorDataJson();
            _defaultColorSetPageModel.LoadPresetNameListDataJson();

            // Favorite Presetがない場合ボタンを非活性にする
            if (!_defaultColorSetPageModel.IsColorFavoriteLoad())
            {
                btnFromFavorite.IsEnabled = false;
            }
            else
            {
                btnFromFavorite.IsEnabled = true;
            }

            // デザインデータがない場合ボタンを非活性にする
            if (!_defaultColorSetPageModel.IsDesignDataLoad())
            {
                btnFromDesgine.IsEnabled = false;
            }
            else
            {
                btnFromDesgine.IsEnabled = true;
            }
            // カラー設定モード表示・非表示
            UpdateTabVisibilityByColorMode();

            // OnAppearing reads favoriteJson.FileVersion, so this load has to finish in the
            // constructor before the page appears.
            _defaultColorSetPageModel.LoadFavoriteDataJson();
        }

        /// <summary>
        /// Runs every time the page appears, so the version check and its popup can repeat.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            bool errFlag = false;
            // ファイルバージョン確認
            ApplicationInfo? appinfo = null;
            // Versions are parsed as doubles with en-US culture, so "." is read as the decimal
            // point on any device locale. For example, a file version of "1.2" against a schema of
            // "1.1" gives 1.2 > 1.1 and sets the error. The else-if chain reports only the first
            // file that is too new.
            if (Convert.ToDouble(_defaultColorSetPageModel.colorListJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.COLORLIST_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
            {
                // Only the color-list error passes application info to the message; the favorite
                // and design-data branches pass null.
                appinfo = _defaultColorSetPageModel.colorListJson.Application;
                errFlag = true;
            } else if (Convert.ToDouble(_defaultColorSetPageModel.favoriteJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.FAVORITE_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
            {
                appinfo = null;
                errFlag = true;
            } else if (Convert.ToDouble(_defaultColorSetPageModel.designDataColorsJson.FileVersion, System.Globalization.CultureInfo.GetCultureInfo("en-US")) > Convert.ToDouble(Const.DESIGNDATACOLORS_SCHEMA_VERSION, System.Globalization.CultureInfo.GetCultureInfo("en-US")))
            {
                appinfo = null;
                errFlag = true;
            }

            if (errFlag)
            {
                GeneralPurposePopupView popup = new(PresetUtility.GetFileVersionErrMsg(appinfo));
                var result = await this.ShowPopupAsync(popup);
                // A null result or false closes the page, and only true keeps it open.
                if (result == null || !(bool)result)
                {
                    Close();
                }
            }
        }

        private async void btnFromDesgine_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Design data that mixes color modes gets a caution popup instead of opening the
                // import window.
                if (_defaultColorSetPageModel.designDataColorsJson.Caution == CautionType.ColorModeMix)
                {
                    await ShowColorModeMixCaution();
                    return;
                }

                // The blocker stays over the page while the child window is open. Only the
                // Destroying handler hides it again.
                InputBlocker.IsVisible = true;

                // The child window starts in design mode and uses this page's current color mode.
                ImportDefaultPage childPage = new ImportDefaultPage(DefoStartMode.Design, _colorMode);

                _childWindow = new Window(childPage)
                {
                    Title = Resouce.DefaultColorSet + " > " + Resouce.LoadDesignData
                };

                // Windowが破棄されたときのイベントを登録
                _childWindow.Destroying += (s, args) =>
                {
                    // The selection is read when the child window is destroyed, so every way of
                    // closing it applies whatever SelectedList holds. A null list adds nothing.
                    var selected = childPage.SelectedList;
                    if (selected != null)
                    {
                        foreach (var item in selected)
                        {
                            // Each imported item is appended with its own mode, without the
                            // conflict check that btnPlus_Clicked makes.
                            _defaultColorSetPageModel.ColorAdd(item.Paint, item.Line, item.Mode);
                        }
                    }

                    // 入力ブロック
                    InputBlocker.IsVisible = false;
                };
                // Opens the window at fixed size constants and returns at once, before the user
                // has made a choice.
                Common.Utility.OpenSizedWindows(_childWindow, Common.Const.SIZE_IMPORT_DEFCOL_PAGE_W, Common.Const.SIZE_IMPORT_DEFCOL_PAGE_H);
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        private async void btnFromFavorite_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Mixed-mode favorite data is refused with the same caution popup as design data.
                if (_defaultColorSetPageModel.favoriteJson.Caution == CautionType.ColorModeMix)
                {
                    await ShowColorModeMixCaution();
                    return;
                }

                InputBlocker.IsVisible = true;

                ImportDefaultPage childPage = new ImportDefaultPage(DefoStartMode.Favorite, _colorMode);

                _childWindow = new Window(childPage)
                {
                    Title = Resouce.DefaultColorSet + " > " + Resouce.LoadFavorites
                };

                // Windowが破棄されたときのイベントを登録
                _childWindow.Destroying += (s, args) =>
                {
                    var selected = childPage.SelectedList;
                    if (selected != null)
                    {
                        foreach (var item in selected)
                        {
                            _defaultColorSetPageModel.ColorAdd(item.Paint, item.Line, item.Mode);
                        }
                        // Unlike the design import, this path also calls CreatePreset with the
                        // load-condition choice made in the child page. btnCancel_Clicked later
                        // calls DeleteFavoriteImportPreset.
                        _defaultColorSetPageModel.CreatePreset(childPage.LoadConditionSelectType);
                    }
                    // 入力ブロック
                    InputBlocker.IsVisible = false;
                };
                Common.Utility.OpenSizedWindows(_childWindow, Common.Const.SIZE_IMPORT_DEFCOL_PAGE_W, Common.Const.SIZE_IMPORT_DEFCOL_PAGE_H);
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        /// <summary>
        /// Shared by both import buttons. A failure in the popup is logged and not rethrown, so the
        /// caller still returns normally.
        /// </summary>
        private async Task ShowColorModeMixCaution()
        {
            try
            {
                var popup = new CheckMessagePopupView(LocalizationManager.GetString("M_ColorModeMixedErr"));
                await this.ShowPopupAsync(popup);
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        private async void btnPlus_Clicked(object sender, EventArgs e)
        {
            try
            {
                // 色登録Popup起動
                var popup = new ColorEditPopupView(Resouce.DefaultColorSet, StartMode.Add, new ColorSet ()
                    { Mode = _colorMode, Paint = new ColorItem() });

                // The popup opens in Add mode with a blank paint in the current mode, and a null
                // result means nothing was entered.
                var result = await this.ShowPopupAsync(popup);

                if (result != null)
                {
                    ColorSet resultSet = (ColorSet)result;

                    // The message popup is built before the check but shown only when a conflict
                    // is found.
                    var popupMessageCheck = new CheckMessagePopupView(LocalizationManager.GetString("M_AlreadyRegisteredColorErr"));

                    // -1 stands for no existing row, whereas EditColor passes the row's own index
                    // to the same check.
                    if (_defaultColorSetPageModel.CheckColorSetConflict(-1, resultSet.Paint, resultSet.Line, resultSet.Mode))
                    {
                        await this.ShowPopupAsync(popupMessageCheck);
                    }
                    else
                    {
                        // 指定された様式の末尾に追加
                        _defaultColorSetPageModel.ColorAdd(resultSet.Paint, resultSet.Line, resultSet.Mode);
                    }
                }
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }
        }

        private void btnMenu_Clicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses a UIKit action sheet, so this handler builds on the iOS APIs.
        /// </summary>
        private void btnLauncherMenu_Clicked(object sender, EventArgs e)
        {
            DefaultColorSet defaultColorSet;
            // Stays -1 if the row is in neither list. The action closures capture it and set it
            // only when Edit or Delete is chosen.
            int index = -1;
            // ボタンがタップされた時のアクション
            var button = sender as Button;
            if (button != null)
            {
                defaultColorSet = button.BindingContext as DefaultColorSet;
                if (defaultColorSet != null)
                {
                    var alert = UIKit.UIAlertController.Create(null, null, UIKit.UIAlertControllerStyle.ActionSheet);
                    alert.AddAction(UIKit.UIAlertAction.Create(Resouce.EditColor, UIKit.UIAlertActionStyle.Default, async _ => {
                        // The lookup runs when the action is picked, not when the sheet opens. The
                        // RGB list is searched before the CMYK list.
                        if (_defaultColorSetPageModel.DefaultColorListRGB.Contains(defaultColorSet))
                        {
                            index = _defaultColorSetPageModel.DefaultColorListRGB.IndexOf(defaultColorSet);
                        }
                        else if (_defaultColorSetPageModel.DefaultColorListCMYK.Contains(defaultColorSet))
                        {
                            index = _defaultColorSetPageModel.DefaultColorListCMYK.IndexOf(defaultColorSet);
                        }
                        await EditColor(defaultColorSet, index);
                    }));

                    alert.AddAction(UIKit.UIAlertAction.Create(Resouce.DeleteColor, UIKit.UIAlertActionStyle.Default, async _ =>
                    {
                        if (_defaultColorSetPageModel.DefaultColorListRGB.Contains(defaultColorSet))
                        {
                            index = _defaultColorSetPageModel.DefaultColorListRGB.IndexOf(defaultColorSet);
                        }
                        else if (_defaultColorSetPageModel.DefaultColorListCMYK.Contains(defaultColorSet))
                        {
                            index = _defaultColorSetPageModel.DefaultColorListCMYK.IndexOf(defaultColorSet);
                        }
                        await DeleteColor(defaultColorSet, index);
                    }));
                    // The Cancel action has no handler, so it only dismisses the sheet.
                    alert.AddAction(UIKit.UIAlertAction.Create(Resouce.Cancel, UIKit.UIAlertActionStyle.Cancel, null));

                    // The sheet is presented from the key window's root view controller.
                    UIKit.UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(alert, true, null);
                }
            }
        }

        private async Task EditColor(DefaultColorSet defaultColorSet, int index)
        {
            var updatePopup = new ColorEditPopupView(Resouce.DefaultColorSet, StartMode.Edit, defaultColorSet);

            // The "as" cast turns a missing or non-ColorSet result into null, which is treated as
            // no edit.
            var result = await this.ShowPopupAsync(updatePopup) as ColorSet;

            // nullは編集なし
            if (result != null)
            {
                // The row's own index is passed so that the check can tell an edited row apart
                // from the rest of the list.
                if (_defaultColorSetPageModel.CheckColorSetConflict(index, result.Paint, result.Line, result.Mode))
                {
                    var popupMessageCheck = new CheckMessagePopupView(LocalizationManager.GetString("M_AlreadyRegisteredColorErr"));
                    await this.ShowPopupAsync(popupMessageCheck);
                }
                else
                {
                    // Applies the edit at the found index and passes the page's current mode, not
                    // result.Mode.
                    _defaultColorSetPageModel.ColorEdit(index, result.Paint, result.Line , _colorMode);
                }
            }
        }

        private async Task DeleteColor(DefaultColorSet defaultColorSet , int index)
        {
            var popup = new ColorDeletePopupView(defaultColorSet);

            var result = await this.ShowPopupAsync(popup);

            // Only an explicit true result deletes the row; null or false leaves the list as it
            // is.
            if (result != null && (bool)result == true)
            {
                _defaultColorSetPageModel.ColorDelete(index, _colorMode);
            }
        }

        private void rbtCmyk_CheckedChanged(object sender, EventArgs e)
        {
            // Sets CMYK every time this event fires, updating both the field and the model so the
            // visible list and the model stay in step.
            _colorMode = ColorMode.CMYK;
            _defaultColorSetPageModel.nowColorMode = ColorMode.CMYK;
            UpdateTabVisibilityByColorMode();
        }

        private void rbtRgb_CheckedChanged(object sender, EventArgs e)
        {
            _colorMode = ColorMode.RGB;
            _defaultColorSetPageModel.nowColorMode = ColorMode.RGB;
            UpdateTabVisibilityByColorMode();
        }


        /// <summary>
        ///　様式の表示・非表示
        /// </summary>
        private void UpdateTabVisibilityByColorMode()
        {
            // Every mode other than CMYK shows the RGB list.
            if (_colorMode == ColorMode.CMYK)
            {
                ConditionPresetCollectionRGB.IsVisible = false;
                ConditionPresetCollectionCMYK.IsVisible = true;
            }
            else
            {
                ConditionPresetCollectionRGB.IsVisible = true;
                ConditionPresetCollectionCMYK.IsVisible = false;
            }

        }

        private void btnOk_Clicked(object sender, EventArgs e)
        {
            try
            {
                LogOut.Instance.LogInfo("OK Button Clicked");

                // Jsonファイルに書き込む
                _defaultColorSetPageModel.WriteColorDataJson();
                // Both files are written before the page closes. If either write throws, the catch
                // logs the error and the page stays open.
                _defaultColorSetPageModel.WritePresetNameListDataJson();

                Close();
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }

        }

        private void btnCancel_Clicked(object sender, EventArgs e)
        {
            try
            {
                LogOut.Instance.LogInfo("Cancel Button Clicked");

                // Cancel writes no JSON; its only model call is DeleteFavoriteImportPreset before
                // closing.
                _defaultColorSetPageModel.DeleteFavoriteImportPreset();

                Close();
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError(ex);
            }

        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void Close()
        {
            //close current window
            Window window = this.Window;
            // Does nothing when the page is not hosted in a window. Otherwise the window that
            // contains this page is closed.
            if (window != null)
            {
                Microsoft.Maui.Controls.Application.Current?.CloseWindow(window);
            }
        }

    }
}
