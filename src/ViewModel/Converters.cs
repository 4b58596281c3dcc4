/*
 * Turns a bound selected string into a border Thickness for one item, compared against the
 * converter parameter; conversion back throws.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;

namespace CutSettingTool.ViewModel
{
    public class Converters
    {

    }


    public class RadioBorderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string selectedValue = value as string;
            string targetValue = parameter as string;

            // Plain string equality; a non-string value or parameter becomes null, and two nulls
            // also match, giving the bottom-open Thickness(1,1,1,0).
            if (selectedValue == targetValue)
            {
                return new Thickness(1, 1, 1, 0);
            }
            else
            {
                return new Thickness(1);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
