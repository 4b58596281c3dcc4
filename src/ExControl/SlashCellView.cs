/*
 * A graphics view that paints a table cell with a solid color. When no color is set it paints a
 * white cell crossed by a red slash, with a black border.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CutSettingTool.ExControl;

public class SlashCellView : GraphicsView, IDrawable
{
    /// <summary>
    /// Defaults to null, which selects the slash drawing. Every change calls Invalidate, so the
    /// cell is redrawn.
    /// </summary>
    public static readonly BindableProperty CellColorProperty =
        BindableProperty.Create(nameof(CellColor), typeof(Color), typeof(SlashCellView), null,
            propertyChanged: (bindable, oldVal, newVal) => ((SlashCellView)bindable).Invalidate());

    public Color CellColor
    {
        get => (Color)GetValue(CellColorProperty);
        set => SetValue(CellColorProperty, value);
    }

    public SlashCellView()
    {
        // The view is its own drawable, so its Draw method renders it.
        Drawable = this;
    }

    public void Draw(ICanvas canvas, RectF dirtyRect)
    {
        // Null, the default, means no color was assigned and selects the slash drawing.
        if (CellColor is null)
        {
            // 白地スラッシュ
            canvas.FillColor = Colors.White;
            canvas.FillRectangle(dirtyRect);
            canvas.StrokeColor = Colors.Red; // スラッシュ色（例）
            canvas.StrokeSize = 2;
            canvas.DrawLine(dirtyRect.Right, dirtyRect.Top,dirtyRect.Left, dirtyRect.Bottom); // 右上→左下のスラッシュ
            // 枠線
            canvas.StrokeColor = Colors.Black;
            canvas.StrokeSize = 1;
            canvas.DrawRectangle(dirtyRect);
        }
        else
        {
            canvas.FillColor = CellColor;
            canvas.FillRectangle(dirtyRect);
        }


    }
}
