/*
 * Code-behind for a MAUI page whose XAML is compiled at build time.
 */
using CommunityToolkit.Maui.Storage;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DefaultColorSetPage : ContentPage
{
    public DefaultColorSetPage()
    {
        // Builds the controls declared in the page's XAML.
        InitializeComponent();
    }
}
