/*
 * Builds the data template for one row of a list of conditions, made of fixed-width bordered cells
 * in a horizontal stack. Each cell's control binds to the row item, while page controls decide
 * which columns show. rbtFtColor's IsChecked drives four of the cells, and rbtFtLayer,
 * rbtSetConditionTool and rbtSetConditionOuput each drive one. Both pickers take their item lists
 * from EditViewContent's BindingContext, so every row offers the same choices.
 */
using System;
using CutSettingTool.ExControl;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CutSettingTool.View
{
    public partial class EditPage : ContentPage
    {
        /// <summary>
        /// Shared by the favourite button and its border, so the whole cell shows one colour rather
        /// than the button sitting on a different background.
        /// </summary>
        private static readonly Color CellBackgroundColor = new Color(0.9490196f, 0.9490196f, 0.9490196f, 1f);

        private DataTemplate CreateConditionRowTemplate()
        {
            // The factory runs once for each row the list creates, so rows never share controls.
            // The row item becomes the BindingContext, which is why plain paths such as "Output"
            // resolve against the item.
            return new DataTemplate(() =>
            {
                var row = new HorizontalStackLayout();

                var handleLabel = new Label
                {
                    Text = "≡",
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                row.Children.Add(CreateCell(20d, handleLabel));

                var lblOutputOrder = new Label
                {
                    StyleId = "lblOutputOrder",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                lblOutputOrder.SetBinding(Label.TextProperty, new Binding("OutputOrder", BindingMode.TwoWay));
                row.Children.Add(CreateCell(50d, lblOutputOrder));

                var outputCheckBox = new CheckBox
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                outputCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("Output"));
                outputCheckBox.Background = Brush.White;
                row.Children.Add(CreateCell(50d, outputCheckBox));

                var paintColorCell = new SlashCellView();
                paintColorCell.SetBinding(SlashCellView.CellColorProperty, new Binding("Paint.Color"));
                var paintColorBorder = CreateCell(30d, paintColorCell);
                // The explicit source makes visibility follow a page control instead of the row
                // item. The same source on the other colour cells makes them appear and disappear
                // together.
                paintColorBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
                row.Children.Add(paintColorBorder);

                var lineColorCell = new SlashCellView();
                lineColorCell.SetBinding(SlashCellView.CellColorProperty, new Binding("Line.Color"));
                var lineColorBorder = CreateCell(30d, lineColorCell);
                lineColorBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
                row.Children.Add(lineColorBorder);

                var layerEntry = new Entry();
                layerEntry.SetBinding(Entry.TextProperty, new Binding("LayerName"));
                // Read-only, so the entry only displays LayerName and never writes it back.
                layerEntry.IsReadOnly = true;
                var layerBorder = CreateCell(240d, layerEntry);
                // Removes the border's padding so the entry fills the full 240 width.
                layerBorder.Padding = new Thickness(0d);
                layerBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtLayer));
                row.Children.Add(layerBorder);

                var colorNameLabel = new Label();
                colorNameLabel.SetBinding(Label.TextProperty, new Binding("ColorName"));
                var colorNameBorder = CreateCell(300d, colorNameLabel);
                colorNameBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
                row.Children.Add(colorNameBorder);

                var toolPicker = new Picker();
                // The picker's own BindingContext is the row item, so the shared ToolList is
                // reached through EditViewContent. The selection is written back to the item's
                // Tool by the TwoWay binding on the next line.
                toolPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("BindingContext.ToolList", source: EditViewContent));
                toolPicker.SetBinding(Picker.SelectedItemProperty, new Binding("Tool", BindingMode.TwoWay));
                var toolBorder = CreateCell(270d, toolPicker);
                toolBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtSetConditionTool));
                // Fill lets the cell stretch instead of keeping only its requested width.
                toolBorder.HorizontalOptions = LayoutOptions.Fill;
                row.Children.Add(toolBorder);

                var outputConditionPicker = new Picker();
                // Uses the same pattern as the tool picker: the list comes from the page context,
                // and the selection goes to the item's OutputCondition.
                outputConditionPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("BindingContext.OutputConditionsList", source: EditViewContent));
                outputConditionPicker.SetBinding(Picker.SelectedItemProperty, new Binding("OutputCondition", BindingMode.TwoWay));
                var outputConditionBorder = CreateCell(270d, outputConditionPicker);
                outputConditionBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtSetConditionOuput));
                outputConditionBorder.HorizontalOptions = LayoutOptions.Fill;
                row.Children.Add(outputConditionBorder);

                var favoriteButton = new Button
                {
                    Text = "…",
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = CellBackgroundColor
                };
                // Every row's button shares one handler; the sender is passed on so the handler
                // can tell which button was pressed.
                favoriteButton.Clicked += btnFavoriteMenu_Clicked;
                var favoriteBorder = CreateCell(30d, favoriteButton);
                // Colours the border as well, so any gap around the button matches it.
                favoriteBorder.BackgroundColor = CellBackgroundColor;
                favoriteBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", source: rbtFtColor));
                row.Children.Add(favoriteBorder);

                return row;
            });
        }

        /// <summary>
        /// Wraps content in a thin black border with a fixed requested width; these widths give the
        /// row its column layout. For example, if only rbtFtColor is checked, the visible cells
        /// request 20+50+50+30+30+300+30 = 510 units.
        /// </summary>
        private static Border CreateCell(double width, Microsoft.Maui.Controls.View content)
        {
            return new Border
            {
                Stroke = Brush.Black,
                StrokeThickness = 0.2,
                WidthRequest = width,
                Content = content
            };
        }
    }
}
