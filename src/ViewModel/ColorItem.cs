/*
 * Keeps a colour as CMYK (0 to 100) and RGB (0 to 255) values plus a display Color, and keeps them
 * in step through the generated change hooks. A C/M/Y/K change rewrites R/G/B, and an R/G/B change
 * rebuilds Color. Both steps are skipped while Color is null, so an item without a colour never
 * gains one this way.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.Common;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// 画面側のカラー情報(C/M/Y/K: 0～100、R/G/B: 0～255)。Color が null なら色なし。
    /// 色のある項目では、C/M/Y/K を変えると R/G/B と Color が、R/G/B を変えると Color が追従する
    /// (カラー選択画面のカスタムカラー入力用)。
    /// </summary>
    public partial class ColorItem : ObservableObject
    {
        [ObservableProperty]
        private Microsoft.Maui.Graphics.Color? _color;

        [ObservableProperty]
        private string _colorName = string.Empty;

        [ObservableProperty]
        private bool _isCustomColor;

        [ObservableProperty]
        private double _c;

        [ObservableProperty]
        private double _m;

        [ObservableProperty]
        private double _y;

        [ObservableProperty]
        private double _k;

        [ObservableProperty]
        private double _r;

        [ObservableProperty]
        private double _g;

        [ObservableProperty]
        private double _b;

        /// <summary>
        /// Generated setters run these hooks only when a value actually changes.
        /// </summary>
        partial void OnCChanged(double value) => ApplyCmyk();
        partial void OnMChanged(double value) => ApplyCmyk();
        partial void OnYChanged(double value) => ApplyCmyk();
        partial void OnKChanged(double value) => ApplyCmyk();
        partial void OnRChanged(double value) => ApplyRgb();
        partial void OnGChanged(double value) => ApplyRgb();
        partial void OnBChanged(double value) => ApplyRgb();

        private void ApplyCmyk()
        {
            if (Color == null)
            {
                return;
            }
            // Writing R, G and B may already run ApplyRgb; the explicit call below still refreshes
            // Color when no byte changed.
            Utility.CmykToColor(C, M, Y, K).ToRgb(out byte r, out byte g, out byte b);
            R = r;
            G = g;
            B = b;
            ApplyRgb();
        }

        private void ApplyRgb()
        {
            if (Color == null)
            {
                return;
            }
            // Scales each channel to 0 to 1; for example R=255, G=128, B=0 gives 1.0, about 0.502
            // and 0.
            Color = Microsoft.Maui.Graphics.Color.FromRgb(R / 255d, G / 255d, B / 255d);
        }

        /// <summary>
        /// 複製する(全ての値をそのまま写す。Color は最後に写すので追従で変わらない)
        /// </summary>
        public object Clone(ColorMode colorMode)
        {
            // Color is still null while C to B are assigned, so their hooks return early and the
            // copied values stay as they were.
            return new ColorItem()
            {
                C = this.C,
                M = this.M,
                Y = this.Y,
                K = this.K,
                R = this.R,
                G = this.G,
                B = this.B,
                Color = this.Color,
                ColorName = this.ColorName,
                IsCustomColor = this.IsCustomColor
            };
        }
    }
}
