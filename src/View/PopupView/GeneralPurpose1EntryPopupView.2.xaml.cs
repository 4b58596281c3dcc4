using CutSettingTool.Function;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 汎用1入力用ポップアップビュー
/// </summary>
public partial class GeneralPurpose1EntryPopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// エラー表示を記憶するリスト
    /// </summary>
    private readonly List<string> errList = new();

    /// <summary>
    /// コンストラク
    /// </summary>
    /// <param name="title">タイトル</param>
    /// <param name="errNameList">存在しないFont名</param>
    /// <param name="oldName">入力テキスト</param>
    public GeneralPurpose1EntryPopupView(string title, List<string> errNameList, string oldName = "")
    {
        InitializeComponent();

        lblTitle.Text = title;
        entNewName.Text = oldName;
        ErrorLabel.Text = "";

        errList.AddRange(errNameList);
    }

    /// <summary>
    /// コンストラク(複数行用)
    /// </summary>
    /// <param name="title">タイトル</param>
    /// <param name="errNameList">存在しないFont名</param>
    /// <param name="oldName">入力テキスト</param>
    public GeneralPurpose1EntryPopupView(string[] title, List<string> errNameList, string oldName = "")
    {
        InitializeComponent();

        // Each element of the title array becomes its own line.
        lblTitle.Text = string.Join("\r\n", title);
        entNewName.Text = oldName;
        ErrorLabel.Text = "";

        errList.AddRange(errNameList);
    }

    /// <summary>
    /// キャンセルボタンのクリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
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
        // The entry is rejected only if it exactly matches a name in the list; the popup then
        // stays open and shows the error.
        if (errList.Contains(entNewName.Text))
        {
            ErrorLabel.Text = "※無効な文字が含まれています";
            return;
        }

        App.OccurBreakEvent = false;
        // On OK the entered text is returned as the popup result.
        _ = this.CloseAsync(entNewName.Text);
    }
}
