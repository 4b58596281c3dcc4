using CutSettingTool.Common;
using CutSettingTool.ViewModel;
using CommunityToolkit.Mvvm.Messaging;

namespace CutSettingTool.View;

/// <summary>
/// 出力条件設定タブ
/// </summary>
public partial class OutputTab : ContentView
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public OutputTab()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 編集画面ビューモデルセット
    /// </summary>
    /// <param name="editViewModel">編集画面ビューモデル</param>
    public void SetViewModel(EditViewModel editViewModel)
    {
        this.BindingContext = editViewModel;
    }

    /// <summary>
    /// チェックのオン/オフ
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void CheckBoxParamChanged(object sender, CheckedChangedEventArgs e)
    {
        // Every check box on this tab calls ChangeUI, so a change to any of them is
        // reported the same way no matter which parameter it is bound to.
        (BindingContext as EditViewModel)?.ChangeUI();
    }
}
