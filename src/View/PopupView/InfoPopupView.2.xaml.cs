/*
 * Popup built from an OutputInfo that loads its layout and is dismissed by its close button, which
 * sets App.OccurBreakEvent to true before CloseAsync.
 */
using CutSettingTool.Data;
using CutSettingTool.Function;
using CutSettingTool.Setting;
using CutSettingTool.ViewModel;
using CommunityToolkit.Mvvm.Messaging;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 情報ポップアップビュー
/// </summary>
public partial class InfoPopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// コンストラク
    /// </summary>
    public InfoPopupView(OutputInfo outputInfo)
    {
        InitializeComponent();
    }

    private void BuildTable()
    {
    }

    private void CreateRow(Common.OutputConditionItem item)
    {
    }
    /// <summary>
    /// 「閉じる」ボタンクリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnClose_Clicked(object sender, EventArgs e)
    {
        // Close sets OccurBreakEvent true, the same value the other popups set on cancel.
        App.OccurBreakEvent = true;
        _ = this.CloseAsync();
    }
}
