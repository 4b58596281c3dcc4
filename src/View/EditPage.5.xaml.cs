/*
 * Sets up the main editing page on each appearance. It checks the favourites file version, resets
 * the view model's index maps, loads presets and the document's layers into the RGB and CMYK
 * palettes of ViewModelData.Instance, and fills the favourites and preset-frame lists. The
 * handlers then build on that state. They save the chosen cut condition, delete favourites, take
 * the material size from the active board before opening DefaultColorSetPage, and append empty
 * palette rows. OnAppearing must therefore run before the handlers depend on the palettes or on
 * layerList.
 */
using CutSettingTool.ViewModel;
using CutSettingTool.Resources;
using Line = CutSettingTool.ViewModel.Line;
using System.Reflection;

namespace CutSettingTool.View;

public partial class EditPage : ContentPage
{
    /// <summary>
    /// Static, so it is shared by every EditPage instance. OnAppearing replaces it with the
    /// document's layer list and hands it to LinkLayerPresetUtilEvent.
    /// </summary>
    static List<CutSettingInfo>? layerList;

    public EditPage(PresetEditInfo editList)
    {
        InitializeComponent();
        // InputBlocker starts hidden as soon as the controls exist.
        InputBlocker.IsVisible = false;
    }

    /// <summary>
    /// 表示するタブを最初に設定する
    /// </summary>
    protected override void OnAppearing()
    {
        //登録解除設定ファイル（Info）のバージョンが古い場合、アラート表示。
        var version = XmlUtil.XmlRead("FAVORITEFILE", "roots", "root");
        // Only the first root's Version is checked, parsed as a double under the current culture.
        // For example, "1.3" shows the warning, while "1.4" or an unparsable value shows nothing.
        // The alert is not awaited, so setup continues behind it.
        if (version.Count != 0 && double.TryParse(version[0].Version, out var needToUpdate) && needToUpdate < 1.4)
        {
            _ = DisplayAlert(StringUtil.strArray[StringUtil.WarningTitle], StringUtil.strArray[StringUtil.WarningMessage], "OK");
        }

        // With no application or document, the page closes before any view-model state is touched.
        if (COMUtil.application?.Document == null)
        {
            Close();
            return;
        }

        var viewModelData = ViewModelData.Instance;
        // The index maps for keys 0 and 1 are reset to fixed lists before StateSet, so the restore
        // always starts from the same defaults.
        viewModelData.IconIndexForUIControlMap.Clear();
        viewModelData.IconIndexForUIControlMap.Add(0, [0, 1, 2, 3, 4, 5, 6, 7]);
        viewModelData.IconIndexForUIControlMap.Add(1, [0, 1, 2, 3, 4]);

        viewModelData.TargetId_BackUp.Clear();
        viewModelData.TargetId_BackUp.Add(0, [0, 1, 2]);
        viewModelData.TargetId_BackUp.Add(1, []);

        viewModelData.OutputId_BackUp.Clear();
        viewModelData.OutputId_BackUp.Add(0, []);
        viewModelData.OutputId_BackUp.Add(1, [0, 1, 2, 3, 4]);

        viewModelData.DuplicateId_BackUp.Clear();
        viewModelData.DuplicateId_BackUp.Add(0, []);
        viewModelData.DuplicateId_BackUp.Add(1, []);

        viewModelData.ToolId_BackUp.Clear();
        viewModelData.ToolId_BackUp.Add(0, [0, 1, 2, 3, 5, 6]);
        viewModelData.ToolId_BackUp.Add(1, []);

        // タブ開閉を状態復元
        viewModelData.StateSet();

        // When EditId is 1, the title gains the menu text of the command-bar control found by
        // FxTomboSetAO.ExecCode. That control must exist, or the dereference throws.
        if (ViewModelData.Instance.EditId == 1)
        {
            var targetMenu = (FxTomboSetAO?)COMUtil.application!.CommandBars.FindControl(FxTomboSetAO.ExecCode);
            EditViewContent.Title = $"{StringUtil.strArray[StringUtil.CutPaletteTitle]} - {targetMenu!.MenuText}";
        }

        //注）ファイルを全て読み込み、プリセットを取得しているので、何個も同時に取得するとスィッチング開始が遅くなります。
        //XMLファイルの読み込み
        var config = XmlUtil.XmlTagGet("CONFIG");
        var presets = XmlUtil.XmlTagGet("PRESETS");
        // If no preset inputs are stored, the page shows an alert and returns. That skips the
        // favourites, the palette load and CheckBoxParamChanged.
        var allPresets = XmlUtil.XmlRead("ALLPRESETFILE", "fetchPreset", "inputs")
                .Select(s => s.Value)
                .ToList();

        //プリセットのXmlファイルを見てプリセット抽出(↑で設定ファイルを読み込んだのでconfig情報があるはずだが。)
        if (allPresets.Count == 0)
        {
            _ = DisplayAlert(StringUtil.strArray[StringUtil.FileNotFoundTitle],
                             StringUtil.strArray[StringUtil.FileNotFoundMessage],
                             "OK");
            return;
        }

        // お気に入りプリセットの読み込みと保存
        {
            var favoriteSettings = XmlUtil.XmlRead("FAVORITEFILE", "settings", "setting");
            if (favoriteSettings.Count == 0)
            {
                // A single placeholder string is shown when no favourites exist, so ItemsSource is
                // never left null on this path.
                cbxFavoriteSettings.ItemsSource = new List<object>() { StringUtil.strArray[StringUtil.TransparentMsg] };
            }
            else
            {
                cbxFavoriteSettings.ItemsSource = favoriteSettings
                        .Select(s => s.Name)
                        .ToList()
                        .AsReadOnly();
            }

            // FiveValue acts as a one-time flag. While it is 0 and favourites exist, the
            // favourites file is copied beside itself with "_BackUp.xml" appended to its base
            // name, so "fav.xml" becomes "fav_BackUp.xml", and the flag is then set to 1. With no
            // favourites the flag stays 0, and the backup is tried again on the next appearance.
            var count = Preferences.Get(nameof(MagellanConst.FiveValue), 0);

            if (count == 0 && favoriteSettings.Count != 0)
            {
                var xDoc = XmlUtil.XmlReadFile(MagellanFile.FavoriteFile.GetFilePath());
                var dir = Path.GetDirectoryName(MagellanFile.FavoriteFile.GetFilePath());
                var path = MagellanFile.FavoriteFile.GetFilePath();
                var fileName = Path.GetFileNameWithoutExtension(path) + "_BackUp.xml";

                // ファイルを保存
                var dirChk = XmlUtil.XmlWrite(Path.Combine(dir!, fileName), xDoc!);
                Preferences.Set(nameof(MagellanConst.FiveValue), 1);
            }
        }

        //パレット
        {
            // StateCountValue is overwritten with a fresh StateCountInfo string. It is read back
            // further down, and SetColorSystem runs only if that string parses as an int.
            Preferences.Set(nameof(MagellanConst.StateCountValue), new StateCountInfo().SaveStateString());

            var pModel = ViewModelData.Instance;

            var layerPresetUtil = new LayerPresetUtil();
            layerPresetUtil.LayerPresetReset();

            // LayerPresetReset runs first so that the document's layers are matched against
            // freshly reset preset layers.
            layerList = COMUtil.GetDocumentLayerList(layerPresetUtil.Layers);

            try
            {
                // All four collections are cleared before refilling, so appearing again does not
                // duplicate rows.
                pModel.PreViewDatasCMYK.Clear();
                pModel.PreViewDatasRGB.Clear();
                pModel.MagellanViaDataListCMYK.Clear();
                pModel.MagellanViaDataListRGB.Clear();
                var previewDatasCMYK = LayerPresetUtil.SetPrevieListFromPreset(layerList, "CMYK");
                var previewDatasRGB = LayerPresetUtil.SetPrevieListFromPreset(layerList, "RGB");

                foreach (var item in previewDatasCMYK)
                {
                    pModel.PreViewDatasCMYK.Add(item);
                }

                foreach (var item in previewDatasRGB)
                {
                    pModel.PreViewDatasRGB.Add(item);
                }

                // 切替前ツールに対する設定を復元
                pModel.SetTargetEditInfo(ref pModel.CmykTargetEditInfo);
                pModel.SetTargetEditInfo(ref pModel.RgbTargetEditInfo);

                // プリセット切替時に状態を復元できるように、退避
                pModel.LayerListBackUp = [0, 1, 2, 3, 4, 5, 6];

                if (int.TryParse(Preferences.Get(nameof(MagellanConst.StateCountValue), "0"), out var stateCount))
                {
                    pModel.SetColorSystem(stateCount);
                }

                // ForceLayerListIndex is set to -1 both before and after the sync, so the CMYK
                // target's LayerListIndex drives SyncByTargetEditInfo and no forced index is left
                // behind.
                pModel.ForceLayerListIndex = -1;
                pModel.LayerListIndex = pModel.CmykTargetEditInfo.LayerListIndex;
                pModel.SyncByTargetEditInfo();
                pModel.ForceLayerListIndex = -1;

                // ビューモデルの購読
                pModel.LinkLayerPresetUtilEvent(layerPresetUtil, layerList);
            }
            catch (Exception ex)
            {
                var trace = new System.Diagnostics.StackTrace(ex, true);
                trace.GetFrame(0);
                // The message box shows the exception text, the stack trace, and the file and line
                // of the top frame.
                MessageBox.Show($"{ex.Message}StackTrace= {ex.StackTrace} {Path.Combine(Path.GetDirectoryName(trace.GetFrame(0).GetFileName()) ?? string.Empty, Path.GetFileName(trace.GetFrame(0).GetFileName()) ?? string.Empty)}" +
                                $"{trace.GetFrame(0).GetFileLineNumber()}行目");
            }
        }

        // Called directly with null arguments, so the preset frame lists are filled on load as
        // well as on change.
        CheckBoxParamChanged();

        cbxCutConditionSettings.SelectedIndex = Preferences.Get(nameof(MagellanConst.SelectedFileValue), 0);

    }

    /// <summary>
    /// 危険なパラメータを再設定
    /// </summary>
    private void CheckBoxParamChanged(object? sender = null, CheckedChangedEventArgs? e = null)
    {
        // Works only when the selection is a CutCondition. Its PlotTypeID fills the RGB frame list
        // with id 0 and the CMYK frame list with id 1, and each list is cleared before it is
        // refilled.
        if (cbxCutConditionSettings.SelectedItem is not ArcObject.CutCondition ss)
        {
            return;
        }

        // データをバインディングに使えるようにする
        ViewModelData.Instance.PresetDecisionFrame_RGB.Clear();
        ViewModelData.Instance.PresetDecisionFrame_RGB.AddRange(COMUtil.GetPresetForISex(0, presetId: ss.PlotTypeID));
        ViewModelData.Instance.PresetDecisionFrame_CMYK.Clear();
        ViewModelData.Instance.PresetDecisionFrame_CMYK.AddRange(COMUtil.GetPresetForISex(1, presetId: ss.PlotTypeID));
    }

    private void btnOK_Clicked(object sender, EventArgs e)
    {
        // No selection (-1) is stored as 0, so the restore in OnAppearing always receives an index
        // of 0 or more.
        if (cbxCutConditionSettings.SelectedIndex != -1)
        {
            Preferences.Set(nameof(MagellanConst.SelectedFileValue), cbxCutConditionSettings.SelectedIndex);
        }
        else
        {
            Preferences.Set(nameof(MagellanConst.SelectedFileValue), 0);
        }

        Close();
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// ページを離脱する際の処理
    /// </summary>
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    private async void btnFavoriteMenu_Clicked(object sender, EventArgs e)
    {
        // This check only catches a null ItemsSource. After OnAppearing has run past its early
        // returns, the list holds at least the placeholder entry.
        if (cbxFavoriteSettings.ItemsSource == null)
        {
            await DisplayAlert(StringUtil.strArray[StringUtil.IconTitle], StringUtil.strArray[StringUtil.TransparentMsg], "OK");
            return;
        }

        // メニュー内容を表示
        var menu = await DisplayActionSheet(StringUtil.strArray[StringUtil.IconTitle], StringUtil.strArray[StringUtil.IconCloseBtn], "OK", StringUtil.strArray[StringUtil.FavouriteMenuArray].Split(','));

        for (int i = 0; i < StringUtil.strArray[StringUtil.FavouriteMenuArray].Split(',').Length; i++)
        {
            // OKボタンを押下した
            if (menu == StringUtil.strArray[StringUtil.FavouriteMenuArray].Split(',')[i])
            {
                if (i == 0)
                {
                    await Navigation.PushAsync(new DefaultColorSetPage());
                    break;
                }
                else if (i == 1)
                {
                    // お気に入り名
                    var favoriteName = cbxCutConditionSettings.SelectedItem;
                    // A CutCondition selection is replaced by its Favorite value, and its
                    // PlotTypeID becomes the plotType key. Any other selection uses its own
                    // ToString text and an empty plotType.
                    if (favoriteName is ArcObject.CutCondition favoriteSettings)
                    {
                        favoriteName = favoriteSettings.Favorite;
                    }

                    XmlUtil.XmlDelete("FAVORITEFILE", "settings", "setting", new Dictionary<string, string>()
                    {
                        {
                            "favoriteName",
                            favoriteName?.ToString() ?? string.Empty
                        },
                        {
                            "plotType",
                            cbxCutConditionSettings.SelectedItem is ArcObject.CutCondition cutCondition ? cutCondition.PlotTypeID.ToString() : string.Empty
                        }
                    });

                    // お気に入りプリセットの読み込み
                    {
                        // The favourite list is reloaded after the delete, using the same
                        // placeholder rule as OnAppearing.
                        var favoriteSettings2 = XmlUtil.XmlRead("FAVORITEFILE", "settings", "setting");
                        if (favoriteSettings2.Count == 0)
                        {
                            cbxFavoriteSettings.ItemsSource = new List<object>() { StringUtil.strArray[StringUtil.TransparentMsg] };
                        }
                        else
                        {
                            cbxFavoriteSettings.ItemsSource = favoriteSettings2.Select(s => s.Name).ToList().AsReadOnly();
                        }
                    }
                    await DisplayAlert(StringUtil.strArray[StringUtil.IconTitle], favoriteName + StringUtil.strArray[StringUtil.FavoriteDevelopMsg], "OK");
                    break;
                }
                break;
            }
        }
    }

    private async void btnLayerListSettings_Clicked(object sender, EventArgs e)
    {
        int? tempWidth;
        int? tempHeight;

        if (COMUtil.application == null)
        {
            await DisplayAlert(StringUtil.strArray[StringUtil.Error], "アプリケーションが起動していません。", "OK");
            return;
        }

        // マテリアルボードを取得
        var materialBoard = COMUtil.application.Document.ActiveMaterialBoard;

        if (materialBoard == null)
        {
            await DisplayAlert(StringUtil.strArray[StringUtil.Error], "レーザー加工の設定ができていません。", "OK");
            return;
        }

        // The rectangle's left, top, width and height are read by reflection. Each must be a boxed
        // decimal, and a missing property or any other type shows the invalid-setting alert.
        var result = materialBoard.GetOriginalRectangle();

        // プロパティが数値型でない場合
        if (result.GetType().GetProperty("left")?.GetValue(result) is not decimal left ||
            result.GetType().GetProperty("top")?.GetValue(result) is not decimal top ||
            result.GetType().GetProperty("width")?.GetValue(result) is not decimal width ||
            result.GetType().GetProperty("height")?.GetValue(result) is not decimal height)
        {
            // エラーメッセージを表示して処理を終了
            await DisplayAlert(StringUtil.strArray[StringUtil.Error], "マテリアルボードの設定値が不正です。", "OK");
            return;
        }

        try
        {
            // Casting decimal to int truncates toward zero, so 210.9 becomes 210. A value outside
            // the int range throws OverflowException, which is caught here.
            tempWidth = (int)width;
        }
        catch
        {
            await DisplayAlert(StringUtil.strArray[StringUtil.Error], $"幅を数値に変換できませんでした", "OK");
            return;
        }

        try
        {
            tempHeight = (int)height;
        }
        catch
        {
            await DisplayAlert(StringUtil.strArray[StringUtil.Error], $"高さを数値に変換できませんでした", "OK");
            return;
        }

        // The size is stored before DefaultColorSetPage is pushed, so that page's export header
        // uses it.
        ViewModelData.Instance.DefaultMaterialSize = new DefaultMaterialSize(tempWidth.Value, tempHeight.Value);

        await Navigation.PushAsync(new DefaultColorSetPage());
    }

    private void btnAddColor_Clicked(object sender, EventArgs e)
    {
        if (COMUtil.application == null)
        {
            return;
        }

        // The new empty row goes into the palette for the current colour mode only.
        var allPreviewDatasTmp = ViewModelData.Instance.CurrentColorMode == ColorSystem.RGB ? ViewModelData.Instance.PreViewDatasRGB : ViewModelData.Instance.PreViewDatasCMYK;
        CutSettingTool.ViewModel.PreViewData data = new();
        allPreviewDatasTmp.Add(data);

        var targettr = new CutSettingInfo(data.LayerRef, data.Color, data.Name, data.ColorCMYK, data.ColorCMYKBrush, data.ColorRGB, data.ColorRGBBrush, data.LaserGeo1, data.LaserGeo2, data.Screening, data.ScreeningText, data.MagellanViaDataList);
        targettr.UpdateLog();
        //ラインを追加
        var num = Line.GetNum(targettr.MagellanViaDataList.list, 0);
        ViewModelData.Instance.PreViewLines.Add(num);
    }

    /// <summary>
    /// ページを閉じる処理
    /// </summary>
    private void Close()
    {
        // Unlike DefaultColorSetPage.Close, this only removes the page and leaves the view-model
        // state untouched.
        Navigation.RemovePage(this);
    }
}
