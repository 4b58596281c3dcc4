/*
 * Shows a color picker in its own window, bound to a SelectionColorPageModel built from the given
 * mode and initial color. OK reads the model's selected item and rejects a missing selection, or a
 * custom color whose name is blank or longer than 100 characters, with a localized popup. In RGB
 * mode it then copies the color channels into R, G and B and closes the window. Cancel clears
 * SelectedColor before closing.
 */
using CommunityToolkit.Maui.Views;
using CutSettingTool.Common;
using CutSettingTool.View.PopupView;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Controls;

namespace CutSettingTool.View;

/// <summary>
/// カラー選択ダイアログクラス
/// </summary>
public partial class SelectColorPage : ContentPage
{
    //--- メンバ変数
    private SelectionColorPageModel _viewModel;   // ViewModel
    /// <summary>
    /// Kept so the OK handler knows whether to write the RGB channels back.
    /// </summary>
    private ColorMode selectColorMode;

    /// <summary>
    /// Getter:選択色
    /// </summary>
    public ColorItem SelectedColor
    {
        get;
        private set;
    }

    //--- コンストラクタ
    public SelectColorPage(ColorMode colorMode, ColorItem colorItem)
    {
        InitializeComponent();

        // 色セットモードを保存
        this.selectColorMode = colorMode;

        // ViewModel 初期化
        _viewModel = new SelectionColorPageModel(colorMode, colorItem);

        // ViewModel をバインド
        BindingContext = _viewModel;
    }
    //--- イベント
    /// <summary>
    /// OKボタン押下
    /// </summary>
    private async void btnOK_Clicked(object sender, EventArgs e)
    {
        try
        {
            // 選択色を保存
            this.SelectedColor = _viewModel.SelectionColorItem;

            // One popup serves every error: it starts with the selection message, and the
            // custom-name checks replace it.
            CheckMessagePopupView popup = new CheckMessagePopupView(Translate.LocalizationManager.GetString("M_ColorSelectionErr"));

            // 色未選択のチェック
            if (this.SelectedColor == null)
            {
                await this.ShowPopupAsync(popup);
                return;
            }
            // カスタムカラーなら名称をチェック
            if (this.SelectedColor.IsCustomColor )
            {
                // The base message is replaced and a reason is appended, e.g. a blank name shows
                // M_CustomNameErr followed by M_NoStringErr.
                popup.Message = Translate.LocalizationManager.GetString("M_CustomNameErr");

                // カスタムカラー名称未入力のチェック
                if (string.IsNullOrWhiteSpace(this.SelectedColor.ColorName))
                {
                    popup.Message += Translate.LocalizationManager.GetString("M_NoStringErr");
                    await this.ShowPopupAsync(popup);
                    return;
                }
                // カスタムカラー名称長さのチェック
                if (this.SelectedColor.ColorName.Length > 100)
                {
                    // Only lengths above 100 fail, so a name of exactly 100 characters is
                    // accepted.
                    popup.Message += Translate.LocalizationManager.GetString("M_OverLengthErr");
                    await this.ShowPopupAsync(popup);
                    return;
                }
            }

            // RGB指定の場合はRGBをColorItemに詰め直し
            if (this.SelectedColor.Color != null && this.selectColorMode == ColorMode.RGB)
            {
                // Color channels are 0..1 floats, so scaling by 255 gives the 0..255 range the RGB
                // inputs use; e.g. Red 0.5 becomes 127.5, not rounded here. Only RGB mode is
                // copied back.
                this.SelectedColor.R = this.SelectedColor.Color.Red * 255;
                this.SelectedColor.G = this.SelectedColor.Color.Green * 255;
                this.SelectedColor.B = this.SelectedColor.Color.Blue * 255;
            }

            // 自ウィンドウクローズ
            Close();
        }
        catch (Exception ex)
        {
            // Exceptions in this async void handler are logged and swallowed, and the window stays
            // open.
            LogOut.Instance.LogError(ex);
        }
    }
    /// <summary>
    /// キャンセルボタン押下
    /// </summary>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        try
        {
            // 色情報クリア
            this.SelectedColor = null;
            LogOut.Instance.LogInfo("Cancel Button Clicked");

            // 自ウィンドウクローズ
            Close();
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }
    }
    /// <summary>
    /// 自ウィンドウクローズ
    /// </summary>
    private void Close()
    {
        var window = this.Window;
        if (window != null)
        {
            // If the page is not hosted in a window, nothing is closed.
            Application.Current?.CloseWindow(window);
        }
    }
}
