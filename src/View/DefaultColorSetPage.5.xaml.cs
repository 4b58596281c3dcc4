/*
 * Builds, in code, the view for one row of a color list: a fixed-width Grid holding a handle
 * glyph, two SlashCellView swatches bound to Paint.Color and Line.Color, the bound ColorName text,
 * and a menu button. Each content view sits in a thin black Border, and one-unit columns between
 * them act as separators. Bindings resolve against the binding context the row is given, and
 * button clicks go to root.btnLauncherMenu_Clicked.
 */
namespace CutSettingTool.View;

using CutSettingTool.ExControl;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

public partial class DefaultColorSetPage : ContentPage
{
    private sealed partial class da
    {
        #region Data Template
        /// <summary>
        /// Creates a new Grid on every call, so no two rows share view instances; the result is
        /// returned as object.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // The same color fills the menu button and its border, so the button blends into its
            // cell.
            var buttonBackground = new Color(0.9490196f, 0.9490196f, 0.9490196f, 1f);

            // Nine fixed columns hold content at indexes 0, 2, 4, 6 and 8, with one-unit gaps
            // between them; the widths sum to 29·3 + 270 + 30 + 4 = 391 units, and the row is 20
            // high.
            var row = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(29.0)),
                    new ColumnDefinition(new GridLength(1.0)),
                    new ColumnDefinition(new GridLength(29.0)),
                    new ColumnDefinition(new GridLength(1.0)),
                    new ColumnDefinition(new GridLength(29.0)),
                    new ColumnDefinition(new GridLength(1.0)),
                    new ColumnDefinition(new GridLength(270.0)),
                    new ColumnDefinition(new GridLength(1.0)),
                    new ColumnDefinition(new GridLength(30.0))),
                HeightRequest = 20.0
            };

            var handleLabel = new Label
            {
                Text = "≡",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(handleLabel, 0);
            var handleBorder = new Border
            {
                Stroke = Brush.Black,
                StrokeThickness = 0.1,
                Content = handleLabel
            };
            // The border has no column set, so the Grid places it in column 0 by default.
            row.Children.Add(handleBorder);

            var paintCell = new SlashCellView();
            // Binding paths are relative, so each row shows the Paint.Color of its own binding
            // context; Line.Color and ColorName below work the same way.
            paintCell.SetBinding(SlashCellView.CellColorProperty, new Binding("Paint.Color"));
            var paintBorder = new Border
            {
                Stroke = Brush.Black,
                StrokeThickness = 0.1,
                Content = paintCell
            };
            Grid.SetColumn(paintBorder, 2);
            row.Children.Add(paintBorder);

            var lineCell = new SlashCellView();
            lineCell.SetBinding(SlashCellView.CellColorProperty, new Binding("Line.Color"));
            var lineBorder = new Border
            {
                Stroke = Brush.Black,
                StrokeThickness = 0.1,
                Content = lineCell
            };
            Grid.SetColumn(lineBorder, 4);
            row.Children.Add(lineBorder);

            var nameLabel = new Label();
            nameLabel.SetBinding(Label.TextProperty, new Binding("ColorName"));
            var nameBorder = new Border
            {
                Stroke = Brush.Black,
                StrokeThickness = 0.1,
                Content = nameLabel
            };
            Grid.SetColumn(nameBorder, 6);
            row.Children.Add(nameBorder);

            var menuButton = new Button
            {
                Text = "…",
                TextColor = Colors.Black,
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = buttonBackground
            };
            // Every row's button is attached to this one handler, which receives the clicked
            // button as sender.
            menuButton.Clicked += new System.EventHandler(root.btnLauncherMenu_Clicked);
            var menuBorder = new Border
            {
                Stroke = Brush.Black,
                BackgroundColor = buttonBackground,
                StrokeThickness = 0.1,
                Content = menuButton
            };
            Grid.SetColumn(menuBorder, 8);
            row.Children.Add(menuBorder);

            return row;
        }
        #endregion
    }
}
