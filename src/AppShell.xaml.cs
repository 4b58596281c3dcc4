namespace CutSettingTool;

public partial class AppShell : Shell
{
    /// <summary>
    /// Shell page that becomes the main page when the app is not unlocked.
    /// </summary>
    public AppShell()
    {
        InitializeComponent();
    }
}
