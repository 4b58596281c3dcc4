/*
 * Shows a delete confirmation for one colour pair, listing its paint and line colours in panels
 * sized to the condition panel, and reports the answer only through App.OccurBreakEvent: true for
 * Yes, false for No, with no result passed to CloseAsync.
 */
using CutSettingTool.Function;
using CutSettingTool.Setting;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 補正値削除用ポップアップビュー
/// </summary>
public partial class ColorDeletePopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// コンストラク
    /// </summary>
    public ColorDeletePopupView(ColorSet colorInfo)
    {
        InitializeComponent();
        // Padding scales with the condition panel: 4% of its width on each side, with 3% of its
        // height above the paint colour, and 1% above plus 3% below the line colour.
        scvPaint.Padding = new Thickness(AttributeData.WinParam.ConditionPanelWidth * 0.04, AttributeData.WinParam.ConditionPanelHeight * 0.03, AttributeData.WinParam.ConditionPanelWidth * 0.04, 0);
        scvLine.Padding = new Thickness(AttributeData.WinParam.ConditionPanelWidth * 0.04, AttributeData.WinParam.ConditionPanelHeight * 0.01, AttributeData.WinParam.ConditionPanelWidth * 0.04, AttributeData.WinParam.ConditionPanelHeight * 0.03);

        // Spot colours get a "(TINT100%)" suffix after their colour text.
        lblPaint.Text = colorInfo.PaintColor.ColorText + ((colorInfo.PaintColor.IsSpotColor) ? "(TINT100%)" : "");
        lblLine.Text = colorInfo.LineColor.ColorText + ((colorInfo.LineColor.IsSpotColor) ? "(TINT100%)" : "");
    }

    /// <summary>
    /// 「いいえ」クリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnNo_Clicked(object sender, EventArgs e)
    {
        App.OccurBreakEvent = false;
        _ = this.CloseAsync();
    }

    /// <summary>
    /// 「はい」クリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnYes_Clicked(object sender, EventArgs e)
    {
        App.OccurBreakEvent = true;
        _ = this.CloseAsync();
    }
}
