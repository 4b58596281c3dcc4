using CutSettingTool.Common;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View;

/// <summary>
/// 色選択用画面
/// </summary>
public partial class SelectColorPage : ContentPage
{
    /// <summary>
    /// 選択色取得
    /// </summary>
    public ColorItem SelectedColor { get; private set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SelectColorPage(ColorMode colorMode, ColorItem colorItem)
    {
        InitializeComponent();

        // The list of colours offered depends on the colour mode passed in.
        colorCollectionView.ItemsSource = CreateColorItems(colorMode);

        // The spot colour box starts from the incoming item's flag; on OK the chosen item takes
        // the box's state instead.
        cbxSetSpotColor.IsChecked = colorItem.IsSpotColor;
    }

    /// <summary>
    /// OKボタン
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnOK_Clicked(object sender, EventArgs e)
    {
        // With no colour selected the page stays open.
        if (colorCollectionView.SelectedItem == null)
        {
            return;
        }
        SelectedColor = (ColorItem)colorCollectionView.SelectedItem;

        SelectedColor.IsSpotColor = cbxSetSpotColor.IsChecked;

        Close();
    }

    /// <summary>
    /// Cancelボタン
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// 画面を閉じる
    /// </summary>
    private void Close()
    {
        _ = this.Dispatcher.DispatchAsync(async () =>
        {
            // Popping waits 300 ms on the dispatcher, and the page is then also removed from the
            // navigation stack.
            await Task.Delay(300);
            _ = Navigation.PopAsync();
            Navigation.RemovePage(this);
        });
    }
}
