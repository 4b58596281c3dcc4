/*
 * Collects the preset type and colour mode for a new user-defined preset. The ColorMode setter
 * switches the view model's EnabledColorMode, which is true only for RGB. OK stores the chosen
 * PresetType on the popup, sends the chosen colour mode in an EditNewMessage and closes with
 * App.OccurBreakEvent false; cancel closes with it true.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.Common;
using CutSettingTool.Function;
using CutSettingTool.Message;
using CutSettingTool.Setting;
using CutSettingTool.ViewModel;
using CommunityToolkit.Mvvm.Messaging;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 新規追加(ユーザー定義用)ポップアップビュー
/// </summary>
public partial class NewPopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// プリセットタイプ
    /// </summary>
    public PresetType PresetType { get; private set; }

    /// <summary>
    /// コンストラク
    /// </summary>
    public NewPopupView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// カラーモード制御
    /// </summary>
    public ColorMode ColorMode
    {
        set
        {
            // The setter does nothing unless NewPopupViewContent's binding context is a
            // NewPopupViewModel.
            if (NewPopupViewContent.BindingContext is NewPopupViewModel viewModel)
            {
                viewModel.EnabledColorMode = (value == ColorMode.RGB);
            }
        }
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
        // PresetType is set before closing so the caller can read it from the popup afterwards:
        // Layer when rbtFtLayer is checked, otherwise Color.
        PresetType = rbtFtLayer.IsChecked ? PresetType.Layer : PresetType.Color;
        // Any state other than rbtCmRGB checked is sent as CMYK.
        WeakReferenceMessenger.Default.Send(new EditNewMessage(rbtCmRGB.IsChecked ? ColorMode.RGB : ColorMode.CMYK));
        App.OccurBreakEvent = false;
        _ = this.CloseAsync();
    }

    /// <summary>
    /// 新規追加(ユーザー定義用)ビューモデル
    /// </summary>
    public partial class NewPopupViewModel : ObservableValidator
    {
        /// <summary>
        /// コンストラク
        /// </summary>
        public NewPopupViewModel()
        {
        }

        /// <summary>
        /// カラーモード制御
        /// </summary>
        [ObservableProperty]
        private bool enabledColorMode;
    }
}
