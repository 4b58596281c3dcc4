/*
 * Observable fill and line colour pair for the screen, with display names computed from each
 * colour and the colour mode. The generated properties re-raise change notices for the name
 * properties. Bindings to PaintColorName, LineColorName and ColorName therefore refresh whenever
 * Mode, Paint or Line is replaced. Changing a value inside the same ColorItem raises nothing here.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.Common;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View
{
    /// <summary>
    /// 画面側の塗り(Paint)と線(Line)のカラーの組
    /// </summary>
    public partial class ColorSet : ObservableObject
    {
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PaintColorName), nameof(LineColorName), nameof(ColorName))]
        private ColorMode _mode;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PaintColorName), nameof(ColorName))]
        private ColorItem _paint = new ColorItem();

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(LineColorName), nameof(ColorName))]
        private ColorItem _line = new ColorItem();

        /// <summary>
        /// Recomputed on every read from Paint and Mode. Nothing is cached.
        /// </summary>
        public string PaintColorName => Utility.GetColorName(Paint, Mode);

        public string LineColorName => Utility.GetColorName(Line, Mode);

        /// <summary>一覧の「色」欄の表示(塗り / 線)</summary>
        public string ColorName => PaintColorName + " / " + LineColorName;

        public object Clone()
        {
            // Paint and Line are cloned with the current mode, so the copy shares no ColorItem
            // with the original. The result comes back as object and must be cast.
            return new ColorSet()
            {
                Mode = this.Mode,
                Paint = (ColorItem)this.Paint.Clone(this.Mode),
                Line = (ColorItem)this.Line.Clone(this.Mode)
            };
        }
    }
}
