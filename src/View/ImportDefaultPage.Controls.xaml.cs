/*
 * Builds the whole import page in code and assigns the named fields that the rest of the partial
 * class uses. The top area shows the model name and two radio groups bound to the binding context.
 * Below it, a fixed-size list lays a grid of separator lines under a reorderable CollectionView
 * whose rows come from LoadConditionPresetItemTemplate. Row cells take their visibility from page
 * controls, so InitializeComponent must run before any row is built.
 */
using CutSettingTool.ExControl;
using CommunityToolkit.Maui.Behaviors;
using CutSettingTool.Translate;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;

namespace CutSettingTool.View;

public partial class ImportDefaultPage : ContentPage
{
	private Label Design;
	private Label lblModelName;
	/// <summary>
	/// The only choice in its group and checked from the start; the colour cells of every row are
	/// visible only while it is checked.
	/// </summary>
	private RadioButton rbtFtColor;
	private RadioButton rbtSetConditionTool;
	private RadioButton rbtSetConditionOuput;
	private VerticalStackLayout Favorite;
	private Grid VerticalLinesGrid;
	/// <summary>
	/// Forwards ReorderCompleted to ReorderCompletedCommand, passing the binding context itself as
	/// the parameter.
	/// </summary>
	private CollectionView ConditionPresetCollection;
	private Grid grdHeader;
	/// <summary>
	/// Each row's check box cell copies this control's visibility, so hiding it hides the whole
	/// column.
	/// </summary>
	private CheckBox cbxHeader;
	private ContentView TabContentView;
	/// <summary>
	/// Added last to the root grid, so it lies over everything; while visible it is not
	/// input-transparent and takes touches meant for the controls beneath.
	/// </summary>
	private BoxView InputBlocker;

    /// <summary>
    /// The separator grid and the collection both fill the AbsoluteLayout through proportional
    /// bounds (0,0,1,1), so the drawn lines sit under the rows; a column span of 100 simply covers
    /// all seven columns.
    /// </summary>
    private void InitializeComponent()
    {
        var paleGray = Color.FromRgb(242, 242, 242);
        BackgroundColor = paleGray;

        Design = new Label();
        Design.SetValue(Label.TextProperty, Translate("Color_SelectAddColor"));

        // Model name row
        var lblModelCaption = new Label { VerticalOptions = LayoutOptions.Center };
        lblModelCaption.SetValue(Label.TextProperty, Translate("ModelName"));
        Grid.SetColumn(lblModelCaption, 0);

        lblModelName = new Label { VerticalOptions = LayoutOptions.Center };
        lblModelName.SetBinding(Label.TextProperty, new Binding("ModelName", BindingMode.OneWay));
        Grid.SetColumn(lblModelName, 1);

        var grdModel = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
            WidthRequest = 400,
            HorizontalOptions = LayoutOptions.Start
        };
        grdModel.Children.Add(lblModelCaption);
        grdModel.Children.Add(lblModelName);

        // Favorite type
        var lblFavoriteType = new Label();
        lblFavoriteType.SetValue(Label.TextProperty, Translate("FavoriteType"));
        lblFavoriteType.SetBinding(VisualElement.IsEnabledProperty, new Binding("EnabledFavorite", BindingMode.OneWay));

        rbtFtColor = new RadioButton { GroupName = "FavoriteType", IsChecked = true };
        rbtFtColor.SetValue(RadioButton.ContentProperty, Translate("Color"));
        rbtFtColor.ControlTemplate = FindResource("ExRadioButtonTemplate") as ControlTemplate;

        var stkFavoriteType = new VerticalStackLayout { Margin = new Thickness(10, 0, 0, 0), Spacing = 2 };
        stkFavoriteType.Children.Add(rbtFtColor);

        var bdrFavoriteType = new Border
        {
            Stroke = Brush.Black,
            Padding = new Thickness(2),
            StrokeThickness = 1,
            WidthRequest = 170,
            HeightRequest = 50,
            Content = stkFavoriteType
        };

        var stkFavorite = new VerticalStackLayout();
        stkFavorite.Children.Add(lblFavoriteType);
        stkFavorite.Children.Add(bdrFavoriteType);

        // Set conditions
        var lblSetConditions = new Label();
        lblSetConditions.SetValue(Label.TextProperty, Translate("SetConditions"));

        rbtSetConditionTool = new RadioButton { GroupName = "SetConditions" };
        rbtSetConditionTool.SetValue(RadioButton.ContentProperty, Translate("Tool"));
        rbtSetConditionTool.ControlTemplate = FindResource("ExRadioButtonTemplate") as ControlTemplate;
        rbtSetConditionTool.SetBinding(VisualElement.IsVisibleProperty, new Binding("VisibleToolSpecification", BindingMode.OneTime));
        rbtSetConditionTool.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsFavoriteToolSelected", BindingMode.TwoWay));
        rbtSetConditionTool.SetBinding(VisualElement.IsEnabledProperty, new Binding("EnableToolSelected"));

        rbtSetConditionOuput = new RadioButton { GroupName = "SetConditions" };
        rbtSetConditionOuput.SetValue(RadioButton.ContentProperty, Translate("OutputConditions"));
        rbtSetConditionOuput.ControlTemplate = FindResource("ExRadioButtonTemplate") as ControlTemplate;
        rbtSetConditionOuput.SetBinding(VisualElement.IsVisibleProperty, new Binding("VisibleConditionNameSpecification", BindingMode.OneTime));
        rbtSetConditionOuput.SetBinding(RadioButton.IsCheckedProperty, new Binding("isFavoriteConditionSelected", BindingMode.TwoWay));
        rbtSetConditionOuput.SetBinding(VisualElement.IsEnabledProperty, new Binding("EnableConditionSelected"));

        var stkSetConditions = new VerticalStackLayout { Margin = new Thickness(10, 0, 0, 0), Spacing = 2 };
        stkSetConditions.Children.Add(rbtSetConditionTool);
        stkSetConditions.Children.Add(rbtSetConditionOuput);

        var bdrSetConditions = new Border
        {
            Stroke = Brush.Black,
            StrokeThickness = 1,
            WidthRequest = 170,
            Padding = new Thickness(2),
            Content = stkSetConditions
        };

        var stkConditions = new VerticalStackLayout();
        stkConditions.Children.Add(lblSetConditions);
        stkConditions.Children.Add(bdrSetConditions);

        var stkOptions = new HorizontalStackLayout { Spacing = 40 };
        stkOptions.Children.Add(stkFavorite);
        stkOptions.Children.Add(stkConditions);

        var stkOptionsWrapper = new VerticalStackLayout();
        stkOptionsWrapper.Children.Add(stkOptions);

        var lblAdd = new Label();
        lblAdd.SetValue(Label.TextProperty, Translate("DC_Add"));

        Favorite = new VerticalStackLayout { Spacing = 10 };
        Favorite.Children.Add(grdModel);
        Favorite.Children.Add(stkOptionsWrapper);
        Favorite.Children.Add(lblAdd);

        // Preset list
        var radioButtonStyle = new Style(typeof(RadioButton));
        radioButtonStyle.Setters.Add(new Setter
        {
            Property = TemplatedView.ControlTemplateProperty,
            Value = new ControlTemplate(LoadRadioButtonTemplate)
        });

        var stkTab = new VerticalStackLayout
        {
            Spacing = 0,
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Center
        };
        stkTab.Resources.Add(radioButtonStyle);

        VerticalLinesGrid = new Grid
        {
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.Fill,
            InputTransparent = true
        };

        var grdLines = new Grid
        {
            ColumnSpacing = 0,
            ColumnDefinitions =
            {
                new ColumnDefinition(34),
                new ColumnDefinition(1),
                new ColumnDefinition(29),
                new ColumnDefinition(1),
                new ColumnDefinition(29),
                new ColumnDefinition(1),
                new ColumnDefinition(300)
            },
            RowDefinitions =
            {
                new RowDefinition(30),
                new RowDefinition(1),
                new RowDefinition(GridLength.Star)
            }
        };
        AbsoluteLayout.SetLayoutBounds(grdLines, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(grdLines, AbsoluteLayoutFlags.All);

        var boxHeaderBackground = new BoxView { Background = new SolidColorBrush(paleGray) };
        Grid.SetColumn(boxHeaderBackground, 0);
        Grid.SetRow(boxHeaderBackground, 0);
        Grid.SetColumnSpan(boxHeaderBackground, 100);
        grdLines.Children.Add(boxHeaderBackground);

        var boxLine1 = new BoxView { BackgroundColor = Colors.Gray };
        Grid.SetColumn(boxLine1, 1);
        Grid.SetRow(boxLine1, 0);
        Grid.SetRowSpan(boxLine1, 3);
        grdLines.Children.Add(boxLine1);

        var boxLine2 = new BoxView { BackgroundColor = Colors.Gray };
        Grid.SetColumn(boxLine2, 3);
        Grid.SetRow(boxLine2, 0);
        Grid.SetRowSpan(boxLine2, 3);
        grdLines.Children.Add(boxLine2);

        var boxLine3 = new BoxView { BackgroundColor = Colors.Gray };
        Grid.SetColumn(boxLine3, 5);
        Grid.SetRow(boxLine3, 0);
        Grid.SetRowSpan(boxLine3, 3);
        grdLines.Children.Add(boxLine3);

        var boxHeaderLine = new BoxView { BackgroundColor = Colors.Gray };
        Grid.SetColumn(boxHeaderLine, 0);
        Grid.SetRow(boxHeaderLine, 1);
        Grid.SetColumnSpan(boxHeaderLine, 100);
        grdLines.Children.Add(boxHeaderLine);

        ConditionPresetCollection = new CollectionView
        {
            SelectionMode = SelectionMode.None,
            CanReorderItems = true
        };
        AbsoluteLayout.SetLayoutBounds(ConditionPresetCollection, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(ConditionPresetCollection, AbsoluteLayoutFlags.All);
        ConditionPresetCollection.SetBinding(ItemsView.ItemsSourceProperty, new Binding("DesignDataList"));

        var reorderBehavior = new EventToCommandBehavior { EventName = "ReorderCompleted" };
        reorderBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("ReorderCompletedCommand"));
        reorderBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding("."));
        ConditionPresetCollection.Behaviors.Add(reorderBehavior);

        grdHeader = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(34),
                new ColumnDefinition(1),
                new ColumnDefinition(29),
                new ColumnDefinition(1),
                new ColumnDefinition(29),
                new ColumnDefinition(1),
                new ColumnDefinition(300)
            },
            HeightRequest = 30
        };

        cbxHeader = new CheckBox
        {
            Margin = new Thickness(0),
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            WidthRequest = 34,
            HeightRequest = 32
        };
        cbxHeader.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsAllCheck"));
        cbxHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListCheckVisible", BindingMode.TwoWay));
        Grid.SetColumn(cbxHeader, 0);
        grdHeader.Children.Add(cbxHeader);

        var lblPaint = new Label { Padding = new Thickness(5, 0, 0, 0), VerticalOptions = LayoutOptions.Center };
        lblPaint.SetValue(Label.TextProperty, Translate("Color_Paint"));
        Grid.SetColumn(lblPaint, 2);
        grdHeader.Children.Add(lblPaint);

        var lblLine = new Label { Padding = new Thickness(5, 0, 0, 0), VerticalOptions = LayoutOptions.Center };
        lblLine.SetValue(Label.TextProperty, Translate("Color_Line"));
        Grid.SetColumn(lblLine, 4);
        grdHeader.Children.Add(lblLine);

        var lblColor = new Label { Padding = new Thickness(5, 0, 0, 0), VerticalOptions = LayoutOptions.Center };
        lblColor.SetValue(Label.TextProperty, Translate("Color"));
        Grid.SetColumn(lblColor, 6);
        grdHeader.Children.Add(lblColor);

        ConditionPresetCollection.Header = grdHeader;
        ConditionPresetCollection.ItemTemplate = new DataTemplate(LoadConditionPresetItemTemplate);

        var absList = new AbsoluteLayout { HeightRequest = 250, WidthRequest = 380 };
        absList.Children.Add(grdLines);
        absList.Children.Add(ConditionPresetCollection);

        var frmList = new Frame
        {
            BorderColor = Colors.Black,
            CornerRadius = 0,
            Padding = new Thickness(0),
            HasShadow = false,
            Margin = new Thickness(0, 0, 0, 0),
            Content = absList
        };

        var grdList = new Grid();
        grdList.Children.Add(VerticalLinesGrid);
        grdList.Children.Add(frmList);

        var stkList = new VerticalStackLayout();
        stkList.Children.Add(grdList);

        TabContentView = new ContentView
        {
            Background = new SolidColorBrush(paleGray),
            Content = stkList
        };
        stkTab.Children.Add(TabContentView);

        // Buttons
        var btnCancel = new Button
        {
            HorizontalOptions = LayoutOptions.Center,
            WidthRequest = 100,
            BackgroundColor = Colors.White,
            TextColor = Colors.Black,
            BorderColor = Colors.Gray,
            BorderWidth = 1
        };
        btnCancel.SetValue(Button.TextProperty, Translate("Cancel"));
        btnCancel.Clicked += btnCancel_Clicked;
        Grid.SetColumn(btnCancel, 0);

        var btnAdd = new Button
        {
            HorizontalOptions = LayoutOptions.Center,
            WidthRequest = 100,
            BackgroundColor = Colors.White,
            TextColor = Colors.Black,
            BorderColor = Colors.Gray,
            BorderWidth = 1
        };
        btnAdd.SetValue(Button.TextProperty, Translate("Add"));
        btnAdd.Clicked += btnAdd_Clicked;
        Grid.SetColumn(btnAdd, 1);

        var grdButtons = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = 180,
            Margin = new Thickness(0, 10, 0, 0)
        };
        grdButtons.Children.Add(btnCancel);
        grdButtons.Children.Add(btnAdd);

        var stkMain = new VerticalStackLayout { Spacing = 0 };
        Grid.SetRow(stkMain, 0);
        stkMain.Children.Add(Design);
        stkMain.Children.Add(Favorite);
        stkMain.Children.Add(stkTab);
        stkMain.Children.Add(grdButtons);

        var grdMain = new Grid
        {
            Padding = new Thickness(10),
            RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star) }
        };
        grdMain.Children.Add(stkMain);

        InputBlocker = new BoxView
        {
            BackgroundColor = Colors.Black,
            Opacity = 0.1,
            IsVisible = false,
            InputTransparent = false
        };

        var grdRoot = new Grid();
        grdRoot.Children.Add(grdMain);
        grdRoot.Children.Add(InputBlocker);

        Content = grdRoot;
    }

    private object LoadRadioButtonTemplate() => new TabRadioButtonTemplate().LoadDataTemplate();

    private object LoadConditionPresetItemTemplate()
    {
        // The first six widths match the header and lines grids so cells line up with the
        // separators; the last column is 290 against their 300.
        var grdRow = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(34),
                new ColumnDefinition(1),
                new ColumnDefinition(29),
                new ColumnDefinition(1),
                new ColumnDefinition(29),
                new ColumnDefinition(1),
                new ColumnDefinition(290)
            },
            HeightRequest = 30
        };

        var chkSelect = new CheckBox { HeightRequest = 32, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        chkSelect.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsSelect"));
        // The selection cell appears only while the header check box is visible.
        AddCell(0, chkSelect, cbxHeader, "IsVisible");

        var scvPaint = new SlashCellView { WidthRequest = 30 };
        scvPaint.SetBinding(SlashCellView.CellColorProperty, new Binding("Paint.Color"));
        // The paint, line and name cells appear only while the colour favourite type is checked.
        AddCell(2, scvPaint, rbtFtColor, "IsChecked");

        var scvLine = new SlashCellView { WidthRequest = 30 };
        scvLine.SetBinding(SlashCellView.CellColorProperty, new Binding("Line.Color"));
        AddCell(4, scvLine, rbtFtColor, "IsChecked");

        var lblColorName = new Label { VerticalOptions = LayoutOptions.Center };
        lblColorName.SetBinding(Label.TextProperty, new Binding("ColorName"));
        AddCell(6, lblColorName, rbtFtColor, "IsChecked");
        return grdRow;

        // Binds the border's visibility to a page control, not to the row item, so one switch
        // shows or hides that column in every row.
        void AddCell(int column, Microsoft.Maui.Controls.View content, object visibleSource, string visiblePath)
        {
            var border = new Border { Stroke = Brush.Black, StrokeThickness = 0.1, Content = content };
            border.SetBinding(VisualElement.IsVisibleProperty, new Binding(visiblePath, source: visibleSource));
            Grid.SetColumn(border, column);
            grdRow.Children.Add(border);
        }
    }

    private static object Translate(string key)
    {
        IMarkupExtension extension = new TranslateExtension { Key = key };
        // Passes no service provider, so the key is resolved without any XAML context.
        return extension.ProvideValue(null!);
    }

    /// <summary>
    /// Looks only in application-level resources.
    /// </summary>
    private static object? FindResource(string key)
    {
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        // Null leaves the radio button on its default template.
        return null;
    }

}
