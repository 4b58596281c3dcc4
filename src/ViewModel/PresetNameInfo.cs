/*
 * Carries a preset's name, ID and type with change notification for bound lists; PresetEditInfo
 * adds the values handed to the condition editor.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.Common;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// 一覧に表示するプリセット情報(名称変更を一覧に通知する)
    /// </summary>
    public partial class PresetNameInfo : ObservableObject
    {
        [ObservableProperty]
        private string _presetName = string.Empty;

        [ObservableProperty]
        private string _presetID = string.Empty;

        [ObservableProperty]
        private PresetType _presetType;
    }

    /// <summary>
    /// 条件編集画面に渡すプリセット情報
    /// </summary>
    public class PresetEditInfo : PresetNameInfo
    {
        /// <summary>
        /// IsNew and ColorMode are plain auto-properties and raise no change notification.
        /// </summary>
        public bool IsNew { get; set; }

        public ColorMode ColorMode { get; set; }
    }
}
