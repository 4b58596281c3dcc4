using CommunityToolkit.Mvvm.Messaging;
using CutSettingTool.Common;
using CutSettingTool.Message;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View;

/// <summary>
/// レイアウト設定タブ
/// </summary>
public partial class LayoutTab : ContentView
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public LayoutTab()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 編集画面ビューモデルセット
    /// </summary>
    /// <param name="editViewModel">編集画面ビューモデル</param>
    public void SetViewModel(EditViewModel editViewModel)
    {
        // The tab has no view model of its own; it binds to the edit screen's view model, which it
        // shares with the other tabs.
        this.BindingContext = editViewModel;
    }

    /// <summary>
    /// チェックのオン/オフ
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void CheckBoxParamChanged(object sender, CheckedChangedEventArgs e)
    {
        // Every check box on this tab calls App.RefreshInfo, so a change to any of them is
        // reported the same way no matter which parameter it is bound to.
        App.RefreshInfo();
    }
}
