using CutSettingTool.Function;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 確認ポップアップビュー
/// </summary>
public partial class CheckMessagePopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// メッセージラベル
    /// </summary>
    public string Message { set => lblMessage.Text = value; }

    /// <summary>
    /// コンストラク
    /// </summary>
    public CheckMessagePopupView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// コンストラク
    /// </summary>
    /// <param name="message">メッセージ</param>
    public CheckMessagePopupView(string message)
    {
        InitializeComponent();
        Message = message;
    }

    /// <summary>
    /// OKボタンイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnOK_Clicked(object sender, EventArgs e)
    {
        // OK here always leaves OccurBreakEvent false.
        App.OccurBreakEvent = false;
        _ = this.CloseAsync();
    }
}
