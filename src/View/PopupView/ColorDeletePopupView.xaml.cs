/*
 * Shows the paint and line colors of one color set for confirmation, and closes with true or false
 * depending on the button pressed.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using CutSettingTool.ExControl;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View.PopupView;

public partial class ColorDeletePopupView : Popup
{
    public ColorDeletePopupView(ColorSet colorInfo)
	{
		InitializeComponent();

        // Each swatch and label pair reads from the same ColorSet passed in.
        scvPaint.CellColor = colorInfo.Paint.Color;
        lblPaint.Text = colorInfo.PaintColorName;
        
        scvLine.CellColor = colorInfo.Line.Color;
        lblLine.Text = colorInfo.LineColorName;
    }

    private int To255(float component)
    {
        return (int)(component * 255);
    }
    private void btnNo_Clicked(object sender, EventArgs e)
    {
        // False becomes the popup result, so the caller that opened it sees a refusal.
        Close(false);
    }

    private void btnYes_Clicked(object sender, EventArgs e)
    {
        Close(true);
    }
}
