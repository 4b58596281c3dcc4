/*
 * Builds the view model for a colour picker page with a fixed palette of ten colour entries and
 * one changeable final slot. The constructor turns each palette colour into a ColorItem holding
 * both CMYK and RGB values, then compares the incoming colour with every entry except the last. If
 * none matches, a copy of the incoming colour replaces that last entry. CustomColorItem always
 * reads the last entry, and VisibleCMYK and VisibleRGB follow ColorMode so the page shows one set
 * of channel fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CutSettingTool.ViewModel
{
    public partial class SelectionColorPageModel : ObservableValidator
    {
        /// <summary>
        /// Changing the mode raises change notifications for both visibility flags, so the page
        /// swaps between CMYK and RGB fields.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(VisibleCMYK))]
        [NotifyPropertyChangedFor(nameof(VisibleRGB))]
        private Common.ColorMode _colorMode;

        [ObservableProperty]
        private ColorItem _selectionColorItem;

        /// <summary>
        /// Returns the final palette slot, which is either the built-in custom colour or the copy
        /// of the input colour placed there by the constructor; it is null only while the list is
        /// empty.
        /// </summary>
        public ColorItem CustomColorItem
        {
            get
            {
                return ColorItems.LastOrDefault();
            }
        }

        public bool VisibleCMYK
        {
            get
            {
                return ColorMode == Common.ColorMode.CMYK;
            }
        }

        public bool VisibleRGB
        {
            get
            {
                return ColorMode == Common.ColorMode.RGB;
            }
        }

        [ObservableProperty]
        private ObservableCollection<ColorItem> _colorItems = new ObservableCollection<ColorItem>();

        public SelectionColorPageModel(Common.ColorMode colorMode, ColorItem inputColorItem)
        {
            // Set before the palette is built because GetColorName reads ColorMode to choose
            // between CMYK and RGB naming.
            this._colorMode = colorMode;

            // The palette order matters: index 0 is the "none" entry, the second-to-last is the
            // cut-contour colour and the last is the custom slot.
            var l_cols = new List<Microsoft.Maui.Graphics.Color>();
            l_cols.Add(null);
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(0, 0, 0));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(255, 0, 0));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(255, 255, 0));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(0, 255, 0));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(0, 255, 255));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(0, 0, 255));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(255, 0, 255));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(0, 153, 68));
            l_cols.Add(Microsoft.Maui.Graphics.Color.FromRgb(243, 152, 0));

            bool l_isCutContourColor = false;
            int l_c, l_m, l_y, l_k, l_r, l_g, l_b;
            for (int i = 0; i < l_cols.Count; i++)
            {
                string l_col_name = "";
                // Gets fixed CMYK values of 100/0/49/47 in place of the converted ones, and is the
                // only palette entry created with IsCustomColor true.
                if (i == l_cols.Count - 2)
                {
                    l_col_name = Common.Resouce.Color_CutContour;
                    l_isCutContourColor = true;
                    Common.Utility.RgbToCmyk(l_cols[i], out l_c, out l_m, out l_y, out l_k);
                    l_c = 100;
                    l_m = 0;
                    l_y = 49;
                    l_k = 47;
                    // Colour channels are floats from 0 to 1, so a full channel of 1.0 becomes
                    // 255.
                    l_r = (int)(l_cols[i].Red * 255f);
                    l_g = (int)(l_cols[i].Green * 255f);
                    l_b = (int)(l_cols[i].Blue * 255f);
                }
                else if (i == l_cols.Count - 1)
                {
                    l_col_name = Common.Resouce.Color_Custom;
                    l_isCutContourColor = false;
                    Common.Utility.RgbToCmyk(l_cols[i], out l_c, out l_m, out l_y, out l_k);
                    l_r = (int)(l_cols[i].Red * 255f);
                    l_g = (int)(l_cols[i].Green * 255f);
                    l_b = (int)(l_cols[i].Blue * 255f);
                }
                else if (l_cols[i] == null)
                {
                    // The null entry has no channels to read, so all CMYK and RGB values are
                    // zeroed instead of converted.
                    l_col_name = GetColorName(l_cols[i]);
                    l_isCutContourColor = false;
                    l_c = l_m = l_y = l_k = 0;
                    l_r = l_g = l_b = 0;
                }
                else
                {
                    l_col_name = GetColorName(l_cols[i]);
                    l_isCutContourColor = false;
                    Common.Utility.RgbToCmyk(l_cols[i], out l_c, out l_m, out l_y, out l_k);
                    l_r = (int)(l_cols[i].Red * 255f);
                    l_g = (int)(l_cols[i].Green * 255f);
                    l_b = (int)(l_cols[i].Blue * 255f);
                }
                var l_item = new ColorItem()
                {
                    Color = l_cols[i],
                    ColorName = l_col_name,
                    IsCustomColor = l_isCutContourColor,
                    C = l_c,
                    M = l_m,
                    Y = l_y,
                    K = l_k,
                    R = l_r,
                    G = l_g,
                    B = l_b
                };
                this.ColorItems.Add(l_item);
            }

            // Starts with no selection; assigning the field directly raises no change
            // notification.
            this._selectionColorItem = null;

            bool l_isAdd = true;
            // Stops one short of the end, so the input is never compared with the custom slot it
            // may replace.
            for (int i = 0; i < ColorItems.Count - 1; i++)
            {
                if (Common.Utility.IsSameColor(ColorItems[i], inputColorItem, colorMode))
                {
                    l_isAdd = false;
                    break;
                }
            }
            if (l_isAdd)
            {
                // With no palette match, the input replaces the custom slot, so CustomColorItem
                // now returns this copy.
                this.ColorItems[ColorItems.Count-1] = (ColorItem)inputColorItem.Clone(colorMode);

                // A copied cut-contour item keeps its own name; any other copy is labelled as the
                // custom colour.
                if (ColorItems[ColorItems.Count - 1].IsCustomColor == false)
                {
                    ColorItems[ColorItems.Count - 1].ColorName = Common.Resouce.Color_Custom;
                }
            }
        }

        /// <summary>
        /// Gives null the "none" label; otherwise the name depends on the current ColorMode.
        /// </summary>
        private string GetColorName(Microsoft.Maui.Graphics.Color color)
        {
            if (color == null)
            {
                return Common.Resouce.Color_None;
            }

            if (this.ColorMode == Common.ColorMode.CMYK)
            {
                return Common.Utility.GetColorNameCMYK(color);
            }
            else
            {
                return Common.Utility.GetColorNameRGB(color);
            }
        }
    }
}
