/*
 * Edits a default colour palette and material size kept in the shared ViewModelData.Instance,
 * saves and reloads favourite layer settings through XmlUtil, and exports the active palette as an
 * XML preset file. Every handler reads or writes that same singleton. CurrentColorMode picks which
 * of PreViewDatasRGB or PreViewDatasCMYK is shown, filled or exported, and DefaultMaterialSize
 * feeds the export header. Favourites are stored under the "FAVORITEFILE" key as a
 * "settings/setting" list and an "imageSets/imageSet" list: the plus button writes them and the
 * favourite list page reads them back. Each Close call first runs CsDispose on the view model and
 * then removes the page.
 */
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;
using System.Xml.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.Resources;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Graphics;

namespace CutSettingTool.View;

public partial class DefaultColorSetPage : ContentPage
{
    public DefaultColorSetPage()
    {
        // InitializeComponent has to run first, because it assigns the named controls that this
        // constructor and every handler use.
        InitializeComponent();

        // InputBlocker starts hidden, and OnAppearing hides it again each time the page is shown.
        InputBlocker.IsVisible = false;
    }

    /// <summary>
    /// 表示するタブを最初に設定する
    /// </summary>
    protected override void OnAppearing()
    {
        // If there is no application, or the application has no open document, the page closes at
        // once and skips the tab and state setup below. The ?. operator sends a null application
        // down the same path as a null document.
        if (COMUtil.application?.Document == null)
        {
            Close();
            return;
        }

        // The first tab is selected before StateSet runs. That way the saved open/closed tab state
        // is applied on top of a known starting index every time the page appears.
        ViewModelData.Instance.ShowTabIndex = 0;
        // タブ開閉を状態復元
        ViewModelData.Instance.StateSet();
        // InputBlocker is hidden and the CMYK collection is re-enabled on every appearance, so
        // whatever an earlier visit left in these two controls is reset.
        InputBlocker.IsVisible = false;
        ConditionPresetCollectionCMYK.IsEnabled = true;
    }

    /// <summary>
    /// デザイン画面の原反サイズから幅と高さを抽出して取り込む
    /// </summary>
    private void btnFromDesgine_Clicked(object sender, EventArgs e)
    {
        //open rect native code
        (float initOffsetX, float initOffsetY, float initWidth, float initHeight) = COMUtil.GetMaterialRect(COMUtil.application);
        // GetMaterialRect signals failure with -1 in the X offset, and only that field is tested.
        // On failure the current DefaultMaterialSize is kept unchanged.
        if (initOffsetX == -1)
        {
            return;
        }
        // Only width and height are stored and the offsets are dropped. For example, a returned
        // (10, 20, 300, 200) becomes DefaultMaterialSize(300, 200).
        ViewModelData.Instance.DefaultMaterialSize = new DefaultMaterialSize(initWidth, initHeight);
    }

    /// <summary>
    /// Pushes a page that lists the favourite settings. On that page each row can be deleted or
    /// tapped, and a tap loads the stored image sets into the palette for the current colour mode.
    /// </summary>
    private async void btnFromFavorite_Clicked(object sender, EventArgs e)
    {
        // Reads the "setting" entries under "settings". When XmlRead returns none, the user sees
        // the not-found alert and no list page is pushed.
        var favoriteSettings = XmlUtil.XmlRead("FAVORITEFILE", "settings", "setting");
        if (favoriteSettings.Count == 0)
        {
            await DisplayAlert(StringUtil.strArray[StringUtil.FileNotFoundTitle], StringUtil.strArray[StringUtil.FileNotFoundMessage], "OK");
            return;
        }

        // 動的に生成する要素を格納するためのスタックパネル
        var elements = new StackLayout();

        //各設定ごとに項目と削除ボタンを追加していく
        foreach (var setting in favoriteSettings)
        {
            // Builds one horizontal row per saved setting. The row holds a label showing the
            // setting's Name, which is also its AutomationId, and a delete button 120 units wide.
            var elem = new StackLayout() { Orientation = StackOrientation.Horizontal };
            var deleteButton = new Button()
            {
                FontSize = 10,
                Margin = new Thickness(1),
                WidthRequest = 120,
                Text = StringUtil.strArray[StringUtil.DeleteFavorite],
            };
            // The delete lambda captures this row's elem and the shared elements layout. It
            // removes the row from the layout only and writes nothing to the favourites file. When
            // the last row is removed, the list page is popped, so an empty list never stays on
            // screen.
            deleteButton.Clicked += (s, args) =>
            {
                elements.Remove(elem);
                if (elements.Children.Count == 0)
                {
                    Navigation.PopAsync();
                }
            };

            elem.Children.Add(new Label() { Text = setting.Name, AutomationId = setting.Name, HorizontalOptions = LayoutOptions.CenterAndExpand });
            elem.Children.Add(deleteButton);

            // Each row gets its own recognizer, but the tap lambda never reads setting. Any row's
            // tap therefore loads the complete imageSets list from the favourites file.
            var tapGestureRecognizer = new TapGestureRecognizer();

            // 項目タップでそれぞれのプリセットデータを取得してパレットに読み込むイベントを実装
            tapGestureRecognizer.Tapped += (s, e) =>
            {
                try
                {
                    // Collects one outer PreViewData per stored image set. If no image sets are
                    // stored, it stays empty and the palettes are cleared below with nothing
                    // added.
                    var previewDataPaths = new ObservableCollection<PreViewData>();
                    //プリセットに登録されているイメージファイルを取得してパレットに読み込む
                    var imageSets = XmlUtil.XmlRead("FAVORITEFILE", "imageSets", "imageSet");
                    if (imageSets.Count > 0)
                    {
                        foreach (var imageSet in imageSets)
                        {
                            var preViewDataList = new ObservableCollection<PreViewData>();
                            // Each entry of imageSet.Settings becomes one PreViewData whose via
                            // values are looked up by lower-case keys such as "use", "speed" and
                            // "power". An absent key leaves that property null instead of
                            // throwing.
                            foreach (var item in imageSet.Settings)
                            {
                                var prevjewData2 = new PreViewData()
                                {
                                    Use = item.FirstOrDefault(s => s.Key == "use")?.Value,
                                    Type = item.FirstOrDefault(s => s.Key == "type")?.Value,
                                    CutSpeed = item.FirstOrDefault(s => s.Key == "speed")?.Value,
                                    LaserPower = item.FirstOrDefault(s => s.Key == "power")?.Value,
                                    TextPower = item.FirstOrDefault(s => s.Key == "powerText")?.Value,
                                    AutoFocus = item.FirstOrDefault(s => s.Key == "af")?.Value,
                                    Frequency = item.FirstOrDefault(s => s.Key == "frequency")?.Value,
                                    Duty = item.FirstOrDefault(s => s.Key == "duty")?.Value,
                                    Width = item.FirstOrDefault(s => s.Key == "width")?.Value,
                                    Height = item.FirstOrDefault(s => s.Key == "height")?.Value,
                                };
                                preViewDataList.Add(prevjewData2);
                            }
                            // The outer row copies the layer, colour, geometry and screening
                            // fields from the image set and nests the per-entry list as
                            // MagellanViaDataList. The brushes are copied as stored, not rebuilt
                            // from the colour values.
                            previewDataPaths.Add(new PreViewData
                            {
                                LayerRef = imageSet.LayerRef,
                                ColorRGB = imageSet.ColorRGB,
                                ColorCMYK = imageSet.ColorCMYK,
                                Name = imageSet.Name,
                                ColorRGBBrush = imageSet.ColorRGBBrush,
                                ColorCMYKBrush = imageSet.ColorCMYKBrush,
                                Color = imageSet.Color,
                                LaserGeo1 = imageSet.LaserGeo1,
                                LaserGeo2 = imageSet.LaserGeo2,
                                Screening = imageSet.Screening,
                                ScreeningText = imageSet.ScreeningText,
                                MagellanViaDataList = preViewDataList
                            });
                        }

                        // 現在のページのレイヤー名、色をallpresetに登録（整合性チェックはスキップ）
                        var layers = previewDataPaths.Select(s => s.LayerRef).ToList();
                        // XmlWrite returns a tuple, and its result flag decides the path. If the
                        // layer list cannot be written, the current colour system is stored under
                        // fetchPreset/colorSystem instead and the page closes without touching the
                        // palettes. The return here skips the Close at the end of the lambda, so
                        // Close runs exactly once on either path.
                        if (!XmlUtil.XmlWrite("ALLPRESETFILE", ["fetchPreset", "inputs"], layers).result)
                        {
                            var viewModelData = ViewModelData.Instance;
                            // corId is 0 for RGB and 1 for any other mode, and the switch maps it
                            // back. So CurrentColorMode RGB writes "RGB" and CMYK writes "CMYK".
                            var corId = viewModelData.CurrentColorMode == ColorSystem.RGB ? 0 : 1;
                            ColorSystem targetColorSystem = corId switch
                            {
                                0 => ColorSystem.RGB,
                                1 => ColorSystem.CMYK,
                                _ => ColorSystem.CMYK
                            };
                            XmlUtil.XmlWrite("ALLPRESETFILE", ["fetchPreset", "colorSystem"], targetColorSystem == ColorSystem.CMYK ? "CMYK" : "RGB");
                            Close();
                            return;
                        }
                    }

                    // パレット切り替え
                    var viewModel = ViewModelData.Instance;
                    // Both palettes are cleared even though only one is refilled. After a
                    // favourite is loaded, the palette for the other colour mode is therefore
                    // empty.
                    viewModel.PreViewDatasCMYK.Clear();
                    viewModel.PreViewDatasRGB.Clear();
                    var colorId = viewModel.CurrentColorMode == ColorSystem.RGB ? 0 : 1;
                    if (colorId == 0)
                    {
                        // Rows are added in OrderBy order on LayerRef.Name, using the default
                        // string comparer, so a stored order of "B", "A" is shown as "A", "B". A
                        // row with a null LayerRef throws here and is handled by the catch below.
                        foreach (var item in previewDataPaths.OrderBy(x => x.LayerRef.Name))
                        {
                            viewModel.PreViewDatasRGB.Add(item);
                        }
                    }
                    else if (colorId == 1)
                    {
                        foreach (var item in previewDataPaths.OrderBy(x => x.LayerRef.Name))
                        {
                            viewModel.PreViewDatasCMYK.Add(item);
                        }
                    }

                }
                catch (Exception ex)
                {
                    var trace = new System.Diagnostics.StackTrace(ex, true);
                    trace.GetFrame(0);
                    // Any failure while reading, writing or sorting is shown as a message box with
                    // the exception text. The lambda then falls through to Close like a successful
                    // load does.
                    MessageBox.Show(ex.Message);
                }

                // Close runs after both a successful load and a reported failure, so any tap that
                // does not return early ends this page.
                Close();
            };
            elem.GestureRecognizers.Add(tapGestureRecognizer);

            // Rows are added to elements in the same order XmlRead returned the settings.
            elements.Children.Add(elem);
        }

        // 要素リストを含むスクロールビューを作成
        var scrollView = new ScrollView();
        scrollView.Content = elements;

        // The pushed page only wraps the scroll view. The push is not awaited, so this handler
        // returns while navigation is still in progress.
        Navigation.PushAsync(new ContentPage
        {
            Content = scrollView
        });
    }

    /// <summary>
    /// Saves the layers shown in the CMYK collection as a favourite in two steps. First one
    /// settings entry holding the upper limit is written and checked through XmlWrite, then one
    /// image-set entry is written per layer.
    /// </summary>
    private async void btnPlus_Clicked(object sender, EventArgs e)
    {
        var viewModelData = ViewModelData.Instance;
        // Debounce rule: the flag is set before any work and is cleared by a delayed continuation,
        // not at the end of this handler. A click at 0 s runs, one at 1 s is ignored, and one at
        // 3.1 s runs again.
        if (viewModelData.IsPlusButtonKlicked)
        {
            return;
        }

        viewModelData.IsPlusButtonKlicked = true;

        // ボタン処理の待ち時間が終わったら、フラグをオフに戻す
        _ = Task.Delay(3000).ContinueWith(_ =>
        {
            // The continuation fires 3000 ms after the click whether the save succeeded, threw or
            // returned early. The handler never waits for it.
            viewModelData.IsPlusButtonKlicked = false;
        });

        // The source is always the CMYK collection's ItemsSource, whatever CurrentColorMode is.
        // UiSettingInfo wraps it and supplies the LayerEditList and SystemSettingInfo used below.
        var buffer = ConditionPresetCollectionCMYK.ItemsSource;
        var uiInfo = new UiSettingInfo(buffer);
        // Each edited layer is copied into a CutSettingInfo using the same twelve constructor
        // arguments, in the same order, as EditPage's add-colour handler.
        var layerList = uiInfo.LayerEditList.Select(s =>
        {
            return new CutSettingInfo(s.LayerRef, s.Color, s.Name, s.ColorCMYK, s.ColorCMYKBrush, s.ColorRGB, s.ColorRGBBrush, s.LaserGeo1, s.LaserGeo2, s.Screening, s.ScreeningText, s.MagellanViaDataList);
        }).ToList();

        // お気に入りレイヤーのデータをファイルに保存
        try
        {
            // Shape written to imageSets: one list per layer holding two dictionaries. The first
            // holds the via values keyed by MagellanViaData property names, and the second holds
            // the image-set fields keyed by PreViewData property names. With three layers,
            // imageSetLayers holds three two-item lists.
            var imageSetLayers = new List<List<Dictionary<string, string>>>();
            var allSettings = new List<Dictionary<string, string>>();
            foreach (var cutSettingInfo in layerList)
            {
                var settings = new List<Dictionary<string, string>>();

                // The via values for this layer are read from MagellanViaDataList.list and stored
                // as text. Numeric ones go through ToString, while Use, Type and AutoFocus are
                // stored as they are.
                var aoItem = new Dictionary<string, string>()
                {
                    { nameof(MagellanViaData.Use), cutSettingInfo.MagellanViaDataList.list.Use },
                    { nameof(MagellanViaData.Type), cutSettingInfo.MagellanViaDataList.list.Type },
                    { nameof(MagellanViaData.CutSpeed), cutSettingInfo.MagellanViaDataList.list.CutSpeed.ToString() },
                    { nameof(MagellanViaData.LaserPower), cutSettingInfo.MagellanViaDataList.list.LaserPower.ToString() },
                    { nameof(MagellanViaData.TextPower), cutSettingInfo.MagellanViaDataList.list.TextPower.ToString() },
                    { nameof(MagellanViaData.AutoFocus), cutSettingInfo.MagellanViaDataList.list.AutoFocus },
                    { nameof(MagellanViaData.Frequency), cutSettingInfo.MagellanViaDataList.list.Frequency.ToString() },
                    { nameof(MagellanViaData.Duty), cutSettingInfo.MagellanViaDataList.list.Duty.ToString() },
                    { nameof(MagellanViaData.Width), cutSettingInfo.MagellanViaDataList.list.Width.ToString() },
                    { nameof(MagellanViaData.Height), cutSettingInfo.MagellanViaDataList.list.Height.ToString() }
                };
                settings.Add(aoItem);

                // LayerRef is reduced to the layer's Name and the colours to their ToString text.
                // The brushes and the via list are not part of this dictionary, because the via
                // values travel in the first dictionary.
                var imageSetItem = new Dictionary<string, string>()
                {
                    { nameof(PreViewData.LayerRef), cutSettingInfo.LayerRef.Name },
                    { nameof(PreViewData.ColorRGB), cutSettingInfo.ColorRGB.ToString() },
                    { nameof(PreViewData.ColorCMYK), cutSettingInfo.ColorCMYK.ToString() },
                    { nameof(PreViewData.Name), cutSettingInfo.Name },
                    { nameof(PreViewData.LaserGeo1), cutSettingInfo.LaserGeo1.ToString() },
                    { nameof(PreViewData.LaserGeo2), cutSettingInfo.LaserGeo2.ToString() },
                    { nameof(PreViewData.Screening), cutSettingInfo.Screening },
                    { nameof(PreViewData.ScreeningText), cutSettingInfo.ScreeningText.ToString() },
                };
                settings.Add(imageSetItem);

                imageSetLayers.Add(settings);
            }
            // allSettings holds a single dictionary containing UpperLimit. The check result below
            // comes from writing this list.
            allSettings.Add(new Dictionary<string, string>()
                {
                    { nameof(SystemSetting.UpperLimit), uiInfo.SystemSettingInfo.UpperLimit }
                });

            //整合性チェック
            var check = XmlUtil.XmlWrite("FAVORITEFILE", ["settings", "setting"], allSettings);
            // && binds tighter than ||, so the save stops in two cases. It stops when the write
            // failed and the log mentions neither "limit over pulse power" nor "text power", and
            // it stops whenever the log mentions "linear dependency", even if result is true. A
            // failed write whose log mentions only "text power" still goes on to write the image
            // sets.
            if (check.result == false && check.log.Contains("limit over pulse power") == false && check.log.Contains("text power") == false ||
                check.log.Contains("linear dependency") == true)
            {
                // CreateErrorMessage receives the whole log, and the image sets are not written in
                // this case.
                LayerPresetUtil.CreateErrorMessage(check.log);
                return;
            }
            // The image sets are written only after the settings check passes. This write's return
            // value is not inspected, and the success alert follows either way.
            XmlUtil.XmlWrite("FAVORITEFILE", ["imageSets", "imageSet"], imageSetLayers);

            await DisplayAlert(StringUtil.strArray[StringUtil.IconTitle], StringUtil.strArray[StringUtil.FavoriteAdded], "OK");
        }
        catch
        {
            // Any exception while building the dictionaries or writing either section lands here
            // and shows the generic failure alert. The debounce flag still clears on its own
            // timer.
            await DisplayAlert(StringUtil.strArray[StringUtil.FeatureTitle], StringUtil.strArray[StringUtil.FeatureFailed], "OK");
        }
    }

    /// <summary>
    /// アラートで登録解除ボタンを押下
    /// </summary>
    private async void btnMenu_Clicked(object sender, EventArgs e)
    {

        // This flag stays true only when the first option is chosen, because that pass breaks
        // before the reset at the end of the loop body. Any other choice, including Cancel and OK,
        // goes through at least one non-breaking pass, clears the flag, and closes the page.
        bool isCalcelKlick = true;

        // メニュー内容を表示
        var menu = await DisplayActionSheet(StringUtil.strArray[StringUtil.IconTitle], StringUtil.strArray[StringUtil.IconCloseBtn], "OK", StringUtil.strArray[StringUtil.IconMsgArray].Split(','));
        // The comma-separated list is split again for every comparison. The option's index, not
        // its text, picks the action, so the order of entries in IconMsgArray decides what each
        // choice does.
        for (int i = 0; i < StringUtil.strArray[StringUtil.IconMsgArray].Split(',').Length; i++)
        {
            // OKボタンを押下した
            if (menu == StringUtil.strArray[StringUtil.IconMsgArray].Split(',')[i])
            {
                // Index 0 fetches the layer settings from the application and leaves the loop with
                // the flag still true. Index 1 only leaves the loop.
                if (i == 0)
                {
                    // レーザ時間及びパワーやオフセットを取得
                    COMUtil.HandleGetLayerSettings(COMUtil.application);
                    break;
                }
                else if (i == 1)
                {
                    break;
                }
            }
            isCalcelKlick = false;
        }

        if (isCalcelKlick == false)
        {
            // Close runs CsDispose on the shared view model before removing the page.
            Close();
        }
    }

    /// <summary>
    /// アラートでランチャーにダウンロードボタンを押下
    /// </summary>
    private async void btnLauncherMenu_Clicked(object sender, EventArgs e)
    {
        // The chosen option is discarded. This sheet only displays the launcher entries and
        // changes no state.
        await DisplayActionSheet(StringUtil.strArray[StringUtil.IconPublishTitle], StringUtil.strArray[StringUtil.TombStartCancel], "OK", StringUtil.strArray[StringUtil.StartMsgArray].Split(','));
    }

    private void rbtCmyk_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged also fires on the button being unchecked. The IsChecked guard lets only
        // the newly checked button set the mode, so each switch updates visibility once.
        if (rbtCmyk.IsChecked)
        {
            ViewModelData.Instance.CurrentColorMode = ColorSystem.CMYK;
            UpdateTabVisibilityByColorMode();
        }
    }

    private void rbtRgb_CheckedChanged(object sender, EventArgs e)
    {
        // Same guard as the CMYK handler: only the newly checked button switches the mode to RGB
        // and refreshes visibility.
        if (rbtRgb.IsChecked)
        {
            ViewModelData.Instance.CurrentColorMode = ColorSystem.RGB;
            UpdateTabVisibilityByColorMode();
        }
    }
    /// <summary>
    /// 色調に応じたタブの表示切替
    /// </summary>
    private void UpdateTabVisibilityByColorMode()
    {
        // Exactly one header and one collection end up visible: the pair for the current mode is
        // shown and the other pair is hidden. A mode other than RGB or CMYK leaves visibility as
        // it was.
        if (ViewModelData.Instance.CurrentColorMode == ColorSystem.RGB)
        {
            grdHeaderCMYK.IsVisible = false;
            ConditionPresetCollectionCMYK.IsVisible = false;

            grdHeaderRGB.IsVisible = true;
            ConditionPresetCollectionRGB.IsVisible = true;
        }
        else if (ViewModelData.Instance.CurrentColorMode == ColorSystem.CMYK)
        {
            grdHeaderRGB.IsVisible = false;
            ConditionPresetCollectionRGB.IsVisible = false;

            grdHeaderCMYK.IsVisible = true;
            ConditionPresetCollectionCMYK.IsVisible = true;
        }
    }
    /// <summary>
    /// OKボタンを押下
    /// </summary>
    private async void btnOk_Clicked(object sender, EventArgs e)
    {
        // ok時の処理
        var (result, filePath) = await COMUtil.SaveDialog("NET_FILTER_UNI", "xml");
        // A cancelled dialog or a null path returns before anything is built, and the page stays
        // open.
        if (!result || filePath == null)
        {
            return;
        }

        // カットパレットで選ばれた設定のIndexを返す
        var corId = ViewModelData.Instance.CurrentColorMode == ColorSystem.RGB ? 0 : 1;

        // 設定ファイル名前空間
        var xmlNamespace = XNamespace.Get("http://www.presetlaser.example/D3/XmlPresetLaser/201503");

        // 設定ファイル内に保存するデータ
        var xDoc = new XDocument(
            new XDeclaration("1.0", "utf-8", null),
            new XComment($"created by sample-cc Magellan Editor by {VersionUtil.CallerVersion()}"),
            new XElement(xmlNamespace + "root",
                new XElement(xmlNamespace + "fileHeader",
                    new XElement(xmlNamespace + "plotPreset"),
                    new XElement(xmlNamespace + "laserPattMode", 2),
                    new XElement(xmlNamespace + "ncLasPreset", corId),
                    new XElement(xmlNamespace + "materialAreaOffsetX", 0),
                    new XElement(xmlNamespace + "materialAreaOffsetY", 0),
                    new XElement(xmlNamespace + "materialAreaWidth",
                        ViewModelData.Instance.DefaultMaterialSize.Width),
                    new XElement(xmlNamespace + "materialAreaHeight",
                        ViewModelData.Instance.DefaultMaterialSize.Height)
                )
            )
        );

        // Any layer with an unknown LaserGeoMode clears this flag. It is checked only after the
        // loop, so every layer is processed before the save is refused.
        var presetFormatIsCorrect = true;
        IEnumerable<PreViewData> previewData;

        // The same corId that was written to ncLasPreset in the header selects the collection to
        // export, so that header value and the exported palette always match.
        if (corId == 0)
        {
            previewData = ViewModelData.Instance.PreViewDatasRGB;
        }
        else if (corId == 1)
        {
            previewData = ViewModelData.Instance.PreViewDatasCMYK;
        }
        else
        {
            previewData = [];
        }

        // カットパレットの総レイヤー数で、回分分岐
        foreach (var pre in previewData)
        {
            // layerRef is read once per row and used for every sheet and condition written for
            // that row.
            var layerRef = pre.LayerRef;
            // Rows with no name or no layer are left out of the export.
            if (pre.Name == null || layerRef == null)
            {
                continue;
            }

            // Defaults for the first startMode/num pair. The block below overwrites them on every
            // path.
            var asNum = "0";
            var asStartMode = "0";

            //選択レイヤーの1つ目のレイヤー設定
            {
                // The first pair comes from AutoFocus. A value starting with "Path" gives num 1
                // and start mode 1, any other value gives 2 and 0, and Use "false" forces 0 and 0.
                // For example, "Path A" with Use "true" gives ("1","1"), and the same with Use
                // "false" gives ("0","0"). AutoFocus must be non-null, because StartsWith is
                // called on it directly outside any try.
                if (pre.AutoFocus.StartsWith("Path"))
                {
                    asNum = "1";
                    asStartMode = "1";
                }
                // レンズフォーカス
                else
                {
                    asNum = "2";
                    asStartMode = "0";
                }
                if (layerRef == null || layerRef.Use == "false")
                {
                    asNum = "0";
                    asStartMode = "0";
                }
            }

            //選択レイヤーの2つ目のレイヤー設定
            string asNum2;
            string asStartMode2;
            {
                // The second pair uses the same rule, keyed on Screening starting with "Offset".
                // It feeds only the second figureNewSet of sheet 1, while sheets 2 to 15 reuse the
                // first pair. Screening must also be non-null.
                if (pre.Screening.StartsWith("Offset"))
                {
                    asNum2 = "1";
                    asStartMode2 = "1";
                }
                // レンズフォーカス
                else
                {
                    asNum2 = "2";
                    asStartMode2 = "0";
                }

                // Use is compared with the exact string "false". Any other text, including
                // "False", keeps the values chosen above.
                if (layerRef.Use == "false")
                {
                    asNum2 = "0";
                    asStartMode2 = "0";
                }
            }

            // ブラシ、色、フォント色、絵柄（mode=0:通常加工,1:網掛け加工,2:革加工）
            string mode;
            // LaserGeoMode 0 and 1 both map to mode "1", and 2 maps to "3". Any other value marks
            // the export as invalid, and continue skips all XML for this layer, including its
            // ncLasCondition. For three layers with modes 0, 2 and 7, the first two are written
            // and the save is then refused.
            switch (layerRef.LaserGeoMode)
            {
                case 0:
                case 1:
                    mode = "1";
                    break;
                case 2:
                    mode = "3";
                    break;
                default:
                    presetFormatIsCorrect = false;
                    continue;
            }

            // Sheet 1 carries the layer's real values. Its two figureNewSet entries share power,
            // freq and duty from pre.Color and layerRef, plus the speed, and differ only in
            // startMode and num: the first uses the AutoFocus pair and the second the Screening
            // pair. pre.Color must be non-null.
            xDoc.Root!.Add(new XElement(xmlNamespace + "figureData",
                new XElement(xmlNamespace + "figureSheetIndex", 1),
                new XElement(xmlNamespace + "figureSet",
                    new XAttribute("guid", layerRef.Name),
                    new XAttribute("mode", mode),
                    new XAttribute("name", layerRef.Name),
                    new XAttribute("color", pre.Color!.Value),
                    new XAttribute("canCut", layerRef.Use)
                ),
                new XElement(xmlNamespace + "figureNewSet",
                    new XAttribute("name", layerRef.Name),
                    new XAttribute("color", pre.Color.Value),
                    new XAttribute("power", pre.Color.GetPowerIntensity(layerRef)),
                    new XAttribute("speed", pre.CutSpeed.ToString()),
                    new XAttribute("autoFocus", "1"),
                    new XAttribute("startMode", asStartMode),
                    new XAttribute("num", asNum),
                    new XAttribute("linkX", "0.0"),
                    new XAttribute("linkY", "0.0"),
                    new XAttribute("freq", pre.Color.GetFrequency(layerRef)),
                    new XAttribute("duty", pre.Color.GetDuty(layerRef)),
                    new XAttribute("focusFreq", "20000"),
                    new XAttribute("focusDuty", "100"),
                    new XAttribute("isDotCut", "0"),
                    new XAttribute("cut_type", layerRef.ProcessMode),
                    new XAttribute("offset", "0")
                ),
                new XElement(xmlNamespace + "figureNewSet",
                    new XAttribute("name", layerRef.Name),
                    new XAttribute("color", pre.Color.Value),
                    new XAttribute("power", pre.Color.GetPowerIntensity(layerRef)),
                    new XAttribute("speed", pre.CutSpeed.ToString()),
                    new XAttribute("autoFocus", "1"),
                    new XAttribute("startMode", asStartMode2),
                    new XAttribute("num", asNum2),
                    new XAttribute("linkX", "0.0"),
                    new XAttribute("linkY", "0.0"),
                    new XAttribute("freq", pre.Color.GetFrequency(layerRef)),
                    new XAttribute("duty", pre.Color.GetDuty(layerRef)),
                    new XAttribute("focusFreq", "20000"),
                    new XAttribute("focusDuty", "100"),
                    new XAttribute("isDotCut", "0"),
                    new XAttribute("cut_type", layerRef.ProcessMode),
                    new XAttribute("offset", "0")
                )
            ));

            // Sheets 2 to 9 repeat the layer's figureSet, with canCut taken from layerRef.Use.
            // Each holds one placeholder figureNewSet with empty name and colour and zero power,
            // speed, freq and duty, but still the first pair's startMode and num. Per layer the
            // loop writes fifteen figureData elements followed by one ncLasCondition, so two
            // layers produce the sequence 15, 1, 15, 1.
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 2),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 3),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 4),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 5),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 6),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 7),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 8),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 9),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", layerRef.Use)
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            // Sheets 10 to 15 differ from sheets 2 to 9 only in canCut, which is fixed to "false"
            // instead of copied from layerRef.Use.
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 10),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", "false")
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 11),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", "false")
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 12),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", "false")
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 13),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", "false")
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 14),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", "false")
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );
            xDoc.Root.Add(
                new XElement(xmlNamespace + "figureData",
                    new XElement(xmlNamespace + "figureSheetIndex", 15),
                    new XElement(xmlNamespace + "figureSet",
                        new XAttribute("guid", layerRef.Name),
                        new XAttribute("mode", mode),
                        new XAttribute("name", layerRef.Name),
                        new XAttribute("color", pre.Color!.Value),
                        new XAttribute("canCut", "false")
                    ),
                    new XElement(xmlNamespace + "figureNewSet",
                        new XAttribute("name", string.Empty),
                        new XAttribute("color", string.Empty),
                        new XAttribute("power", "0"),
                        new XAttribute("speed", "0"),
                        new XAttribute("autoFocus", "0"),
                        new XAttribute("startMode", asStartMode),
                        new XAttribute("num", asNum),
                        new XAttribute("linkX", "0.0"),
                        new XAttribute("linkY", "0.0"),
                        new XAttribute("freq", "0"),
                        new XAttribute("duty", "0"),
                        new XAttribute("focusFreq", "20000"),
                        new XAttribute("focusDuty", "100"),
                        new XAttribute("isDotCut", "0"),
                        new XAttribute("cut_type", layerRef.ProcessMode),
                        new XAttribute("offset", "0")
                    )
                )
            );

            // A numeric value is read only when Use is exactly "true"; otherwise 0 is written.
            // Values go through ToString and decimal.Parse, which uses the current culture.
            // Math.Round then rounds halves to even, so a speed of 12.5 becomes 12 and 13.5
            // becomes 14. laser_enable and laser_auto_focus are copied as raw text.
            try
            {
                // The condition element is built in full before Add is called. A parse failure
                // therefore adds nothing for this layer, while its fifteen sheets stay in the
                // document.
                xDoc.Root.Add(new XElement(xmlNamespace + "ncLasCondition",
            new XElement(xmlNamespace + "condition",
                new XElement(xmlNamespace + "cut_line_mode",
                    layerRef.Name
                ),
                new XAttribute("laser_cutnum", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.CutSpeed.ToString()) : 0)),
                    new XAttribute("laser_pulse", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.LaserPower.ToString()) : 0)),
                    new XAttribute("laser_text_pulse", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.TextPower.ToString()) : 0)),
                    new XAttribute("laser_enable", pre.MagellanViaDataList.list.Use),
                    new XAttribute("laser_auto_focus", pre.MagellanViaDataList.list.AutoFocus),
                    new XAttribute("laser_freq", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.Frequency.ToString()) : 0)),
                    new XAttribute("laser_duty", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.Duty.ToString()) : 0)),
                    new XAttribute("laserPlotWidth", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.Width.ToString()) : 0)),
                    new XAttribute("laserPlotHeight", Math.Round(pre.MagellanViaDataList.list.Use == "true" ? decimal.Parse(pre.MagellanViaDataList.list.Height.ToString()) : 0))
                    )));
            }
            catch (Exception exception)
            {
                // The alert is awaited inside the loop, so later layers are processed only after
                // it is dismissed. presetFormatIsCorrect is left unchanged, so the file is still
                // saved without this layer's condition.
                await DisplayAlert("エラー", exception.Message, "ok");
            }
        }

        // 整合性チェックでエラーが発生した場合セーブを中断
        if (presetFormatIsCorrect == false)
        {
            // The message text comes from PresetFormatLog, which this method does not fill.
            // Nothing is written to filePath in this case, and the page stays open.
            LayerPresetUtil.CreateErrorMessage(string.Join(Environment.NewLine, ViewModelData.Instance.PresetFormatLog));
            return;
        }

        try
        {
            // A failed save is shown and the page stays open.
            xDoc.Save(filePath);
        }
        catch (Exception ex)
        {
            await DisplayAlert("エラー", ex.Message, "ok");
            return;
        }

        // Close is reached only after Save succeeds.
        Close();
    }

    /// <summary>
    /// Cancelボタンを押下
    /// </summary>
    private async void btnCancel_Clicked(object sender, EventArgs e)
    {
        //保存しますか？画面の表示を待つ処理
        var answer = await DisplayAlert(StringUtil.strArray[StringUtil.ParamQuestion], StringUtil.strArray[StringUtil.FileAskSave], "Yes", "No");

        // Yes calls btnOk_Clicked without awaiting it, since it is async void, so this handler
        // returns at once. The OK path then decides on its own whether the page closes, and
        // cancelling its save dialog leaves the page open. No closes without saving.
        switch (answer)
        {
            //「はい」が選ばれた場合
            case true:
                btnOk_Clicked(sender, e);
                break;
            //「いいえ」が選ばれた場合
            case false:
                Close();
                break;
        }
    }
    /// <summary>
    /// ページを閉じる処理
    /// </summary>
    private void Close()
    {
        // Every Close call in this page runs CsDispose on the shared view model before removing
        // the page from the navigation stack. EditPage's Close, by contrast, only removes the
        // page.
        ViewModelData.Instance.CsDispose();
        Navigation.RemovePage(this);
    }
}
