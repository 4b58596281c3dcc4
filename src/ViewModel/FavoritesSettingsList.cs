/*
 * Models one row of the favourite-settings list; the toolkit turns each field into a public
 * property that raises change notification, and the string fields start empty rather than null.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// 条件編集画面のお気に入り設定一覧の1行
    /// </summary>
    public partial class FavoritesSettingsList : View.ColorSet
    {
        [ObservableProperty]
        private int _outputOrder;

        [ObservableProperty]
        private bool _output;

        [ObservableProperty]
        private string _layerName = string.Empty;

        [ObservableProperty]
        private string _tool = string.Empty;

        [ObservableProperty]
        private string _outputCondition = string.Empty;
    }
}
