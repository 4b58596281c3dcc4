using CutSettingTool.ViewModel;

namespace CutSettingTool.View;

public partial class TomboTab : ContentView
{
	/// <summary>
	/// Panel for registration-mark settings; its BindingContext is the EditViewModel (set by
	/// SetViewModel), whose TomboTabModel holds the state.
	/// </summary>
	public TomboTab()
	{
		// Must run first so the XAML-bound handlers exist before any CheckedChanged fires.
		InitializeComponent();
	}

	/// <summary>
	/// Wチェックボックス変更イベント
	/// </summary>
	/// <param name="sender">Object</param>
	/// <param name="e">CheckedChangedEventArgs</param>
	public void CheckBoxParamChanged(Object sender, CheckedChangedEventArgs e)
	{
		(BindingContext as EditViewModel)?.ChangeUI();
	}

}
