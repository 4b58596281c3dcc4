/*
 * Popup showing the preset to copy; it closes with the trimmed new name, or an empty string on
 * cancel.
 */
using CommunityToolkit.Maui.Views;

namespace CutSettingTool.View.PopupView;

public partial class CopyPopupView : Popup
{
    public TaskCompletionSource<string> ResultSource { get; } = new();

    public CopyPopupView(string originalPresetName)
	{
		InitializeComponent();

        lblCopyOriginal.Text = originalPresetName;
    }


    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close(String.Empty);
    }

    private void btnOK_Clicked(object sender, EventArgs e)
    {
        // Empty text keeps it open; whitespace-only text still closes, trimmed to empty like a
        // cancel.
        if (string.IsNullOrEmpty(entPresetName.Text)) return;

        Close(entPresetName.Text.Trim());
    }
}
