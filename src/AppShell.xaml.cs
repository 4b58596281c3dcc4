namespace CutSettingTool;

public partial class AppShell : Shell
{
    /// <summary>
    /// Shell page that App sets as its main page once the input file list path is given.
    /// </summary>
    public AppShell()
    {
        InitializeComponent();
    }
}
