/*
 * Builds the edit page in code: a favourites block, then a cut-condition checkbox above three
 * expandable sections for layout, tombo and output, with Cancel and OK at the bottom. The
 * favourites block has a checkbox, hidden favourite-type radios, condition radios, layer-list and
 * add-colour buttons, and a reorderable list. Controls bind by property name to the page's binding
 * context, and their text comes from TranslateExtension through SetTranslated. Header columns show
 * or hide from the IsChecked state of the type and condition radio buttons. A faint overlay in the
 * grid blocks touches while it is visible.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using CutSettingTool.ExControl;
using Expander = CommunityToolkit.Maui.Views.Expander;
using CutSettingTool.Translate;
using Microsoft.Maui.Controls.Xaml;

namespace CutSettingTool.View;

/// <summary>
/// 編集ページ
/// </summary>
public partial class EditPage : ContentPage
{
    /// <summary>
    /// These fields are filled by InitializeComponent, which builds the page in code, so they stay
    /// null until the constructor has called it.
    /// </summary>
    private EditPage EditViewContent;
    /// <summary>
    /// Both checkboxes raise CheckBoxParamChanged, and their IsChecked is bound, so a binding
    /// update also fires that handler.
    /// </summary>
    private CheckBox cbxFavoriteSettings;
    /// <summary>
    /// These two radios have no IsChecked binding and sit in hidden panels. The list header still
    /// reads their IsChecked to show the colour or layer columns.
    /// </summary>
    private RadioButton rbtFtColor;
    private RadioButton rbtFtLayer;
    /// <summary>
    /// IsChecked on the tool and output-condition radios toggles the matching header column. Their
    /// own visibility is bound as well.
    /// </summary>
    private RadioButton rbtSetConditionTool;
    private RadioButton rbtSetConditionOuput;
    private RadioButton rbtSetConditionNot;
    private Button btnLayerListSettings;
    private Button btnAddColor;
    private CheckBox cbxCutConditionSettings;
    /// <summary>
    /// Each expander is created bare and passed to CreateSection, which sets its header, content
    /// and enabled binding.
    /// </summary>
    private Expander expLayoutTab;
    private LayoutTab vwLayout;
    private Expander expTomboTab;
    private TomboTab vwTombo;
    private Expander expOutputTab;
    private OutputTab vwOutput;
    /// <summary>
    /// It is added to the grid last and without a row, so it lies over row 0 only: on top of the
    /// scroll view but not the OK and Cancel row.
    /// </summary>
    private BoxView InputBlocker;

    /// <summary>
    /// 画面構築
    /// </summary>
    private void InitializeComponent()
    {
        EditViewContent = this;
        BackgroundColor = Color.FromRgb(242, 242, 242);
        Resources.Add("inputWidthSizeS", 100d);
        Resources.Add("inputWidthSizeM", 200d);
        Resources.Add("inputWidthSizeL", 300d);

        var radioTemplate = Application.Current.Resources["ExRadioButtonTemplate"] as ControlTemplate;

        // お気に入り設定
        cbxFavoriteSettings = new CheckBox();
        cbxFavoriteSettings.SetBinding(CheckBox.IsCheckedProperty, "FavoriteSettings", BindingMode.TwoWay);
        cbxFavoriteSettings.SetBinding(VisualElement.IsEnabledProperty, "EnabledFavorite", BindingMode.OneWay);
        cbxFavoriteSettings.CheckedChanged += CheckBoxParamChanged;
        var lblFavoriteSettings = new Label { VerticalOptions = LayoutOptions.Center };
        lblFavoriteSettings.SetBinding(Label.TextProperty, "StrFavoriteSettings");
        var favoriteRow = new HorizontalStackLayout { Children = { cbxFavoriteSettings, lblFavoriteSettings } };

        // お気に入り種別
        var lblFavoriteType = new Label { IsVisible = false };
        SetTranslated(lblFavoriteType, Label.TextProperty, "FavoriteType");
        lblFavoriteType.SetBinding(VisualElement.IsEnabledProperty, "EnabledFavorite", BindingMode.OneWay);
        rbtFtColor = new RadioButton { GroupName = "FavoriteType", ControlTemplate = radioTemplate };
        SetTranslated(rbtFtColor, RadioButton.ContentProperty, "Color");
        rbtFtLayer = new RadioButton { GroupName = "FavoriteType", ControlTemplate = radioTemplate };
        SetTranslated(rbtFtLayer, RadioButton.ContentProperty, "Layer");
        var favoriteTypePanel = new VerticalStackLayout
        {
            Children =
            {
                lblFavoriteType,
                new Border
                {
                    Stroke = Brush.Black,
                    Padding = new Thickness(2),
                    StrokeThickness = 1,
                    WidthRequest = 200,
                    HeightRequest = 48,
                    IsVisible = false,
                    Content = new VerticalStackLayout
                    {
                        Margin = new Thickness(10, 0, 0, 0),
                        Spacing = 2,
                        Children = { rbtFtColor, rbtFtLayer }
                    }
                }
            }
        };

        // 条件指定
        var lblSetConditions = new Label();
        SetTranslated(lblSetConditions, Label.TextProperty, "SetConditions");
        rbtSetConditionTool = new RadioButton { GroupName = "SetConditions", ControlTemplate = radioTemplate };
        SetTranslated(rbtSetConditionTool, RadioButton.ContentProperty, "Tool");
        rbtSetConditionTool.SetBinding(RadioButton.IsCheckedProperty, "FavoriteConditionSelectTool", BindingMode.TwoWay);
        rbtSetConditionTool.SetBinding(VisualElement.IsVisibleProperty, "VisibleToolSpecification", BindingMode.OneWay);
        rbtSetConditionOuput = new RadioButton { GroupName = "SetConditions", ControlTemplate = radioTemplate };
        SetTranslated(rbtSetConditionOuput, RadioButton.ContentProperty, "OutputConditions");
        rbtSetConditionOuput.SetBinding(RadioButton.IsCheckedProperty, "FavoriteConditionSelectCondition", BindingMode.TwoWay);
        rbtSetConditionOuput.SetBinding(VisualElement.IsVisibleProperty, "VisibleConditionNameSpecification", BindingMode.OneWay);
        rbtSetConditionNot = new RadioButton { GroupName = "SetConditions", ControlTemplate = radioTemplate, IsVisible = true };
        SetTranslated(rbtSetConditionNot, RadioButton.ContentProperty, "SetConditionsNot");
        rbtSetConditionNot.SetBinding(RadioButton.IsCheckedProperty, "FavoriteConditionSelectNot", BindingMode.TwoWay);
        var setConditionsPanel = new VerticalStackLayout
        {
            Children =
            {
                lblSetConditions,
                new Border
                {
                    Stroke = Brush.Black,
                    StrokeThickness = 1,
                    WidthRequest = 200,
                    Padding = new Thickness(2),
                    Content = new VerticalStackLayout
                    {
                        Margin = new Thickness(10, 0, 0, 0),
                        Spacing = 2,
                        Children = { rbtSetConditionTool, rbtSetConditionOuput, rbtSetConditionNot }
                    }
                }
            }
        };
        setConditionsPanel.SetBinding(VisualElement.IsVisibleProperty, "VisibleSetConditions", BindingMode.OneTime);

        btnLayerListSettings = CreateBorderedButton(150);
        SetTranslated(btnLayerListSettings, Button.TextProperty, "LayerListSettings");
        btnLayerListSettings.Clicked += btnLayerListSettings_Clicked;
        btnLayerListSettings.HeightRequest = 30;
        btnLayerListSettings.Margin = new Thickness(300, 0, 0, 0);

        btnAddColor = CreateBorderedButton(150);
        SetTranslated(btnAddColor, Button.TextProperty, "AddColor");
        btnAddColor.Clicked += btnAddColor_Clicked;
        btnAddColor.HeightRequest = 30;
        btnAddColor.Margin = new Thickness(300, 0, 0, 0);

        var favoriteToolbar = new HorizontalStackLayout
        {
            Spacing = 30,
            Children = { favoriteTypePanel, setConditionsPanel, btnLayerListSettings, btnAddColor }
        };
        favoriteToolbar.SetBinding(VisualElement.IsEnabledProperty, "FavoriteSettings", BindingMode.TwoWay);

        // お気に入り一覧のヘッダー
        var colorPaintCell = CreateHeaderCell(30, "Color_Paint", true);
        colorPaintCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
        var colorLineCell = CreateHeaderCell(30, "Color_Line", true);
        colorLineCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
        var layerNameCell = CreateHeaderCell(240, "LayerName", false);
        layerNameCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtLayer));
        var colorCell = CreateHeaderCell(300, "Color", false);
        colorCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
        var toolCell = CreateHeaderCell(270, "Tool", false);
        toolCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtSetConditionTool));
        var outputConditionsCell = CreateHeaderCell(270, "OutputConditions", false);
        outputConditionsCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtSetConditionOuput));

        var listHeader = new HorizontalStackLayout
        {
            Padding = new Thickness(0),
            Children =
            {
                new Border { Stroke = Brush.Black, StrokeThickness = 0.2, WidthRequest = 20 },
                CreateHeaderCell(50, "OutputOrder", false),
                CreateHeaderCell(50, "Output", true),
                colorPaintCell,
                colorLineCell,
                layerNameCell,
                colorCell,
                toolCell,
                outputConditionsCell
            }
        };

        // お気に入り一覧
        var reorderBehavior = new EventToCommandBehavior { EventName = "ReorderCompleted" };
        reorderBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "ReorderCompletedCommand");
        var favoritesList = new CollectionView
        {
            MinimumHeightRequest = 200,
            SelectionMode = SelectionMode.None,
            CanReorderItems = true,
            BackgroundColor = Colors.White,
            Header = listHeader,
            ItemTemplate = CreateConditionRowTemplate()
        };
        favoritesList.SetBinding(ItemsView.ItemsSourceProperty, "FavoritesSettingsLists");
        favoritesList.SetBinding(VisualElement.IsEnabledProperty, "EnabledFavorite", BindingMode.OneWay);
        favoritesList.Behaviors.Add(reorderBehavior);
        var favoritesBorder = new Border
        {
            Stroke = Brush.Black,
            StrokeThickness = 1,
            Margin = new Thickness(0, 10, 0, 0),
            WidthRequest = 950,
            HorizontalOptions = LayoutOptions.Start,
            Content = favoritesList
        };
        favoritesBorder.SetBinding(VisualElement.IsEnabledProperty, "FavoriteSettings", BindingMode.TwoWay);

        // カット条件設定
        cbxCutConditionSettings = new CheckBox();
        cbxCutConditionSettings.SetBinding(CheckBox.IsCheckedProperty, "CutConditionSettings");
        cbxCutConditionSettings.CheckedChanged += CheckBoxParamChanged;
        var lblCutConditionSettings = new Label { VerticalOptions = LayoutOptions.Center };
        SetTranslated(lblCutConditionSettings, Label.TextProperty, "CutConditionSettings");
        var cutConditionRow = new HorizontalStackLayout { Children = { cbxCutConditionSettings, lblCutConditionSettings } };

        // 各設定タブ
        vwLayout = new LayoutTab();
        expLayoutTab = new Expander();
        var layoutBorder = CreateSection(expLayoutTab, "LayoutSettings", vwLayout, new Thickness(0));

        vwTombo = new TomboTab();
        expTomboTab = new Expander();
        var tomboBorder = CreateSection(expTomboTab, "TomboSettings", vwTombo, new Thickness(0, 10, 0, 0));
        tomboBorder.SetBinding(VisualElement.IsVisibleProperty, "VisibleTomboTab");

        vwOutput = new OutputTab();
        expOutputTab = new Expander();
        var outputBorder = CreateSection(expOutputTab, "OutputSettings", vwOutput, new Thickness(0, 10, 0, 0));
        outputBorder.SetBinding(VisualElement.IsVisibleProperty, "OutputTabModel.VisibleSort");

        var scrollView = new ScrollView
        {
            Padding = new Thickness(0, 0, 15, 0),
            Content = new VerticalStackLayout
            {
                Children =
                {
                    favoriteRow,
                    favoriteToolbar,
                    favoritesBorder,
                    cutConditionRow,
                    layoutBorder,
                    tomboBorder,
                    outputBorder
                }
            }
        };

        // OK・キャンセル
        var btnCancel = CreateBorderedButton(100);
        SetTranslated(btnCancel, Button.TextProperty, "Cancel");
        btnCancel.Clicked += btnCancel_Clicked;
        btnCancel.SetBinding(VisualElement.IsEnabledProperty, "EnabledCancelBtn");

        var btnOK = CreateBorderedButton(100);
        SetTranslated(btnOK, Button.TextProperty, "OK");
        btnOK.Clicked += btnOK_Clicked;
        btnOK.SetBinding(VisualElement.IsEnabledProperty, "EnabledOKBtn");

        var buttonsRow = new HorizontalStackLayout
        {
            Margin = new Thickness(10),
            HorizontalOptions = LayoutOptions.End,
            Spacing = 10,
            Children = { btnCancel, btnOK }
        };

        InputBlocker = new BoxView
        {
            BackgroundColor = Colors.Black,
            Opacity = 0.1,
            IsVisible = false,
            InputTransparent = false
        };

        var rootGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            Padding = new Thickness(10, 10, 0, 10)
        };
        Grid.SetRow(scrollView, 0);
        rootGrid.Children.Add(scrollView);
        Grid.SetRow(buttonsRow, 1);
        rootGrid.Children.Add(buttonsRow);
        rootGrid.Children.Add(InputBlocker);

        Content = rootGrid;
    }

    /// <summary>
    /// 枠線付きボタンを作成
    /// </summary>
    private static Button CreateBorderedButton(double width)
    {
        // Buttons share the page background colour (242, 242, 242) so only the black border sets
        // them apart.
        return new Button
        {
            WidthRequest = width,
            BackgroundColor = Color.FromRgb(242, 242, 242),
            BorderColor = Colors.Black,
            TextColor = Colors.Black,
            BorderWidth = 1
        };
    }

    /// <summary>
    /// 一覧ヘッダーのセルを作成
    /// </summary>
    private static Border CreateHeaderCell(double width, string key, bool centered)
    {
        var label = new Label();
        // The text is set through a binding or a value from the translation key, not a literal
        // string.
        SetTranslated(label, Label.TextProperty, key);
        // Centered cells get no padding; left-aligned cells get a 5-unit left inset so the text
        // clears the border.
        if (centered)
        {
            label.Padding = new Thickness(0);
            label.HorizontalOptions = LayoutOptions.Center;
        }
        else
        {
            label.Padding = new Thickness(5, 0, 0, 0);
        }

        // The 0.2 stroke draws thin lines between adjacent cells, and the width fixes each
        // column's width.
        return new Border
        {
            Stroke = Brush.Black,
            StrokeThickness = 0.2,
            WidthRequest = width,
            Content = label
        };
    }

    /// <summary>
    /// 開閉できる設定欄を作成
    /// </summary>
    private static Border CreateSection(Expander expander, string headerKey, Microsoft.Maui.Controls.View content, Thickness margin)
    {
        var title = new Label();
        // The section title is translated from headerKey in the same way as the header cells.
        SetTranslated(title, Label.TextProperty, headerKey);

        // Shows ▼ while collapsed. The trigger below replaces it with ▲.
        var arrow = new Label { Text = "▼", VerticalOptions = LayoutOptions.Center };
        // The trigger compares IsExpanded against the string "true", which relies on the binding
        // converting the bool to match; the arrow flips to ▲ only while expanded.
        var expandedTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsExpanded", source: expander),
            Value = "true"
        };
        expandedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "▲" });
        arrow.Triggers.Add(expandedTrigger);

        // Every section's expander is enabled only while the cut-condition checkbox is on, so
        // unchecking it locks the layout, registration-mark and output sections together.
        expander.SetBinding(VisualElement.IsEnabledProperty, "CutConditionSettings");
        // The header row holds the title followed by the arrow, so the whole row toggles the
        // expander.
        expander.Header = new HorizontalStackLayout { Children = { title, arrow } };
        // The tab view passed in becomes the collapsible body.
        expander.Content = content;

        // Width 950 matches the favourites list border, so all sections line up under it.
        return new Border
        {
            Stroke = Brush.Black,
            StrokeThickness = 1,
            Padding = new Thickness(5),
            WidthRequest = 950,
            HorizontalOptions = LayoutOptions.Start,
            Margin = margin,
            Content = expander
        };
    }

    /// <summary>
    /// 翻訳文字列を設定
    /// </summary>
    private static void SetTranslated(BindableObject target, BindableProperty property, string key)
    {
        // TranslateExtension may hand back either a binding or a plain value, so both cases are
        // handled; ProvideValue gets no service provider here, so it must work without one.
        var value = ((IMarkupExtension)new TranslateExtension { Key = key }).ProvideValue(null);
        if (value is BindingBase binding)
        {
            target.SetBinding(property, binding);
        }
        else
        {
            // A plain value is set once and does not follow later changes the way a binding would.
            target.SetValue(property, value);
        }
    }
}
