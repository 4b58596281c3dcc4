/*
 * Asks for a name for a copy of a preset, prefilled with the original name, and sends it as an
 * EditNewMessage whose reply is read as a status code. Success closes with App.OccurBreakEvent
 * false; a bad or duplicate name shows a notice and keeps this popup open for another try; any
 * other code shows an error with that code and closes; cancel closes with App.OccurBreakEvent
 * true.
 */
using CutSettingTool.Function;
using CutSettingTool.Message;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// コピー用ポップアップビュー
/// </summary>
public partial class CopyPopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// コンストラク
    /// </summary>
    public CopyPopupView(string originalPresetName)
    {
        InitializeComponent();

        lblCopyOriginal.Text = originalPresetName;
        entPresetName.Text = originalPresetName;
        // The caret goes to the end of the prefilled name so the user can append to it.
        entPresetName.CursorPosition = entPresetName.Text.Length;
        _ = entPresetName.Focus();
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
        long refStat = WeakReferenceMessenger.Default.Send(new EditNewMessage(entPresetName.Text));
        switch (refStat)
        {
            //正常終了
            case (long)ModelConst.Success:
                App.OccurBreakEvent = false;
                _ = this.CloseAsync();
                break;
            //入力値不正
            case (long)ModelConst.InputIllegal:
            //既存のプリセット名が入力された
            case (long)ModelConst.NewPresetNmaeAlreadyExist:
                // No CloseAsync here, so the user can correct the name and press OK again.
                _ = Application.Current!.Windows[0].Page!.ShowPopupAsync(new GeneralPurposePopupView(AttributeData.InputProblemExistMessage));
                break;
            //想定外
            default:
                _ = Application.Current!.Windows[0].Page!.ShowPopupAsync(new GeneralPurposePopupView("Error", "Error Code = " + refStat.ToString()));
                _ = this.CloseAsync();
                break;
        }
    }
}
