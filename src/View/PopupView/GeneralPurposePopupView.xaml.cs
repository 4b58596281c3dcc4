/*
 * Shows a message popup with an optional title, joins several message parts with newlines, and
 * closes with true for OK or false for Cancel as the popup result.
 */
using CommunityToolkit.Maui.Views;

namespace CutSettingTool.View.PopupView;

public partial class GeneralPurposePopupView : Popup
{
    /// <summary>
    /// With no message arguments, the joined text is empty.
    /// </summary>
    public GeneralPurposePopupView(string title, params string[] message)
    {
        InitializeComponent();
        lblTitle.Text = title;
        lblMessage.Text = String.Join(Environment.NewLine ,message);
    }
    public GeneralPurposePopupView(string[] message)
    {
        InitializeComponent();
        // The title label is hidden here, not cleared.
        lblTitle.IsVisible = false;
        lblMessage.Text = String.Join(Environment.NewLine ,message);
    }
    public GeneralPurposePopupView(string message)
    {
        InitializeComponent();
        lblTitle.IsVisible = false;
        lblMessage.Text = message;
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close(false);
    }

    private void btnOK_Clicked(object sender, EventArgs e)
    {
        Close(true);
    }
}
