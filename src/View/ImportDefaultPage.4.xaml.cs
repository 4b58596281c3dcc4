using CutSettingTool.Host;

namespace CutSettingTool.View;

/// <summary>
/// 颜色文件和材料文件导入页
/// </summary>
public partial class ImportDefaultPage : ContentPage
{
    /// <summary>
    /// 加载页面转到载入颜色库文件页
    /// <para>Path:/View/ImportColorPage.xaml</para>
    /// </summary>
    /// <param name="settingPage"></param>
    public void LoadColorPage(SettingPage settingPage)
    {
        // Stores the given page as-is, even null; each call replaces the previous one.
        _SettingPage = settingPage;
    }
}
