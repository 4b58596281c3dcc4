/*
 * XAML markup extension that looks up Key in the loaded translations; a null key yields an empty
 * string, an unknown key itself.
 */
namespace CutSettingTool.Translate;

using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

[ContentProperty(nameof(Key))]
internal class TranslateExtension : IMarkupExtension
{
    public string Key { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (Key == null)
        {
            return string.Empty;
        }

        return LocalizationManager.GetString(Key);
    }
}
