/*
 * DefaultColorSet adds nothing to View.ColorSet; ColorInportList adds an observable IsSelect flag
 * so rows can be checked.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// 初期カラー設定の一覧の1行
    /// </summary>
    public class DefaultColorSet : View.ColorSet
    {
    }

    /// <summary>
    /// カラー読み込み画面の一覧の1行(選択状態つき)
    /// </summary>
    public partial class ColorInportList : DefaultColorSet
    {
        [ObservableProperty]
        private bool _isSelect;
    }
}
