/*
 * Describes one check-box row of preset names: a selection flag and the row's PresetNameInfo, both
 * raising change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// メイン画面のプリセット一覧の1行
    /// </summary>
    public partial class ConditionPresetList : ObservableObject
    {
        [ObservableProperty]
        private bool _isSelect;

        [ObservableProperty]
        private PresetNameInfo _presetInfo = new PresetNameInfo();
    }
}
