/*
 * Dialog code-behind for choosing what kind of preset to create. OK reads the radio buttons into
 * PresetType and, for colour presets, ColorMode, then closes with true. Cancel closes with false
 * and leaves both properties unchanged.
 */
using CutSettingTool.Common;
using CutSettingTool.Translate;

namespace CutSettingTool.View.PopupView;

public partial class NewPopupView
{
	#region ViewModel関連
	NewPopupViewModel _viewModel;

    /// <summary>
    /// 生成するPresetType
    /// </summary>
    public PresetType PresetType { get; private set; }
    
    /// <summary>
    /// カラーモード
    /// </summary>
    public ColorMode ColorMode { get; set; }
    #endregion ViewModel関連

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public NewPopupView()
	{
        _viewModel = new();
        // The context is set before InitializeComponent so bindings created from XAML resolve
        // against the view model from the start.
        this.BindingContext = _viewModel;

		InitializeComponent();
	}
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close(false);
    }

    private void btnOK_Clicked(object sender, EventArgs e)
    {
        if (rbtFtColor.IsChecked)
        {
            PresetType = PresetType.Color;
            // ColorMode is only assigned for colour presets; choosing Layer keeps whatever value
            // it already held.
            if (rbtCmCMYK.IsChecked)
            {
                ColorMode = ColorMode.CMYK;
            }
            else
            {
                ColorMode = ColorMode.RGB;
            }    
        }
        else
        {
            PresetType = PresetType.Layer;
        }
        // Properties are set first so they already hold the choice when the popup closes with
        // true.
        Close(true);
    }
    public partial class NewPopupViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableValidator
    {
        /// <summary>
        /// The toolkit generates an observable EnabledColorMode property from this field.
        /// </summary>
        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        bool _enabledColorMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NewPopupViewModel()
        {
            
        }
    }
}
