/*
 * Builds, in code, the view for one row of a color list: a fixed-height grid with a drag-handle
 * glyph, two color swatches, a name label and a menu button. Each is wrapped in a thin
 * black-outlined border and placed in its own grid column. The swatches and the name get their
 * values through bindings that have no source of their own, so they resolve against whatever
 * BindingContext the row grid receives. The menu button sends its clicks to this page's
 * btnLauncherMenu_Clicked handler.
 */
namespace CutSettingTool.View {
    using System;
    
    
    public partial class DefaultColorSetPage : Microsoft.Maui.Controls.ContentPage {
        /// <summary>
        /// Each call makes a new set of controls and returns the root grid typed as object. Every
        /// row built this way therefore has its own children, bindings and Clicked subscription,
        /// and nothing is shared between rows.
        /// </summary>
        private object LoadColorRowTemplate() {
            Microsoft.Maui.Controls.Label handleLabel = new Microsoft.Maui.Controls.Label();
            Microsoft.Maui.Controls.Border handleBorder = new Microsoft.Maui.Controls.Border();
            CutSettingTool.ExControl.SlashCellView paintCell = new CutSettingTool.ExControl.SlashCellView();
            Microsoft.Maui.Controls.Border paintBorder = new Microsoft.Maui.Controls.Border();
            CutSettingTool.ExControl.SlashCellView lineCell = new CutSettingTool.ExControl.SlashCellView();
            Microsoft.Maui.Controls.Border lineBorder = new Microsoft.Maui.Controls.Border();
            Microsoft.Maui.Controls.Label nameLabel = new Microsoft.Maui.Controls.Label();
            Microsoft.Maui.Controls.Border nameBorder = new Microsoft.Maui.Controls.Border();
            Microsoft.Maui.Controls.Button menuButton = new Microsoft.Maui.Controls.Button();
            Microsoft.Maui.Controls.Border menuBorder = new Microsoft.Maui.Controls.Border();
            Microsoft.Maui.Controls.Grid rowGrid = new Microsoft.Maui.Controls.Grid();
            // Nine absolute-width columns: content cells sit at even indexes 0, 2, 4, 6 and 8, and
            // the 1-unit odd columns between them act as gaps. The total row width is
            // 29+1+29+1+29+1+270+1+30 = 391 units, and it does not grow with the window.
            rowGrid.SetValue(Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection {
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(29)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(1)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(29)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(1)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(29)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(1)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(270)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(1)
                        },
                        new Microsoft.Maui.Controls.ColumnDefinition {
                            Width = new Microsoft.Maui.GridLength(30)
                        }});
            // The row is 20 units tall, so every cell's content must fit inside that height.
            rowGrid.SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 20d);
            // Every border uses a 0.1 stroke, which draws a hairline grid between the cells rather
            // than a visible frame.
            handleBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, Microsoft.Maui.Controls.Brush.Black);
            handleBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0.10000000000000001);
            handleLabel.SetValue(Microsoft.Maui.Controls.Label.TextProperty, "≡");
            handleLabel.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
            // The column index is set on the label, not on handleBorder. The border is the grid's
            // direct child, so it falls into the default column 0, which is where the handle is
            // meant to appear.
            handleLabel.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            handleLabel.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
            handleBorder.SetValue(Microsoft.Maui.Controls.Border.ContentProperty, handleLabel);
            // Children are added in column order. Placement comes from Grid.Column, so this order
            // only decides which child is drawn on top.
            rowGrid.Children.Add(handleBorder);
            paintBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, Microsoft.Maui.Controls.Brush.Black);
            paintBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0.10000000000000001);
            paintBorder.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
            // The path "Paint.Color" reads the Color of the Paint member on the row's binding
            // context. If Paint is null, the binding yields nothing and the cell keeps its default
            // color.
            paintCell.SetBinding(CutSettingTool.ExControl.SlashCellView.CellColorProperty, new Microsoft.Maui.Controls.Binding("Paint.Color"));
            paintBorder.SetValue(Microsoft.Maui.Controls.Border.ContentProperty, paintCell);
            rowGrid.Children.Add(paintBorder);
            lineBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, Microsoft.Maui.Controls.Brush.Black);
            lineBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0.10000000000000001);
            lineBorder.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 4);
            // The same pattern applies to the second swatch, bound to Line.Color of the row item
            // and placed in column 4.
            lineCell.SetBinding(CutSettingTool.ExControl.SlashCellView.CellColorProperty, new Microsoft.Maui.Controls.Binding("Line.Color"));
            lineBorder.SetValue(Microsoft.Maui.Controls.Border.ContentProperty, lineCell);
            rowGrid.Children.Add(lineBorder);
            nameBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, Microsoft.Maui.Controls.Brush.Black);
            nameBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0.10000000000000001);
            nameBorder.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 6);
            // Shows the row item's ColorName in the widest column (270 units), with the label's
            // default left alignment.
            nameLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("ColorName"));
            nameBorder.SetValue(Microsoft.Maui.Controls.Border.ContentProperty, nameLabel);
            rowGrid.Children.Add(nameBorder);
            menuBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, Microsoft.Maui.Controls.Brush.Black);
            // The border and the button share the same light-gray fill, each channel 0.949, so the
            // button blends into its cell.
            menuBorder.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.94901960784313721f, 0.94901960784313721f, 0.94901960784313721f, 1f));
            menuBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0.10000000000000001);
            menuBorder.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 8);
            menuButton.SetValue(Microsoft.Maui.Controls.Button.TextProperty, "…");
            // Every row's button uses the same page-level handler. The handler can only tell rows
            // apart through the sender button, for example through its BindingContext.
            menuButton.Clicked += new System.EventHandler(btnLauncherMenu_Clicked);
            menuButton.SetValue(Microsoft.Maui.Controls.Button.TextColorProperty, Microsoft.Maui.Graphics.Colors.Black);
            menuButton.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
            menuButton.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.94901960784313721f, 0.94901960784313721f, 0.94901960784313721f, 1f));
            menuBorder.SetValue(Microsoft.Maui.Controls.Border.ContentProperty, menuButton);
            rowGrid.Children.Add(menuBorder);
            // The grid is returned without a BindingContext of its own, so its bindings stay
            // unresolved until one is set on it or inherited from a parent.
            return rowGrid;
        }
    }
}
