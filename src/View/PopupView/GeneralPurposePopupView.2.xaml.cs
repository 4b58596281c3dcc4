using System.Text;
using CutSettingTool.Function;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 汎用ポップアップビュー
/// </summary>
public partial class GeneralPurposePopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// コンストラク タイトルあり
    /// </summary>
    /// <param name="title">タイトル</param>
    /// <param name="message">可変長引数のメッセージ</param>
    public GeneralPurposePopupView(string title, params string[] message)
    {
        StringBuilder stbMessage = new StringBuilder();

        InitializeComponent();

        lblTitle.Text = title;
        // The message parts are joined with no separator, so any line breaks must already be in
        // the strings.
        foreach (string mes in  message)
        {
            stbMessage.Append(mes);
        }
        lblMessage.Text = stbMessage.ToString();
    }

    /// <summary>
    /// コンストラク タイトルなし
    /// </summary>
    /// <param name="message">配列のメッセージ</param>
    public GeneralPurposePopupView(string[] message)
    {
        StringBuilder stbMessage = new StringBuilder();

        InitializeComponent();

        lblTitle.IsVisible = false;
        foreach (string mes in message)
        {
            stbMessage.Append(mes);
        }
        lblMessage.Text = stbMessage.ToString();
    }

    /// <summary>
    /// コンストラク タイトルなし
    /// </summary>
    /// <param name="message">文字列のメッセージ</param>
    public GeneralPurposePopupView(string message)
    {
        InitializeComponent();

        lblTitle.IsVisible = false;
        lblMessage.Text = message;
    }

    /// <summary>
    /// キャンセルボタンのクリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        // Cancel sets OccurBreakEvent to true and OK sets it to false, so callers read that flag
        // to tell the two buttons apart.
        App.OccurBreakEvent = true;
        _ = this.CloseAsync();
    }

    /// <summary>
    /// OKボタンのクリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnOK_Clicked(object sender, EventArgs e)
    {
        App.OccurBreakEvent = false;
        _ = this.CloseAsync();
    }
}
