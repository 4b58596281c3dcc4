/*
 * Shows a message in a popup whose label stores the text, and closes the popup when OK is clicked.
 */
using CommunityToolkit.Maui.Views;

namespace CutSettingTool.View.PopupView;

public partial class CheckMessagePopupView : Popup
{
  public string Message
  {
    get => this.lblMessage.Text;
    set => this.lblMessage.Text = value;
  }

  public CheckMessagePopupView()
  {
    this.InitializeComponent();
  }

  public CheckMessagePopupView(string message):this()
  {
    this.Message = message;
    // The label's text ends with a trailing line break.
    this.Message += "\n";
  } 

  private void btnOK_Clicked(object sender, EventArgs e)
  {
    this.Close();
  }
}
