using CutSettingTool.Common;

namespace CutSettingTool.Data;

/// <summary>
/// Start-up argument values. When an argument is not given, AppMode stays fc and DataFilePath stays
/// empty.
/// </summary>
internal class ArgumentData
{
    /// <summary>
    /// カットキー
    /// </summary>
    public CutConditionKey CutConditionKey { get; set; }
    /// <summary>
    /// アプリ動作モード
    /// </summary>
    public AppMode AppMode { get; set; } = AppMode.fc;

    /// <summary>
    /// ソフトから受取ったデータファイルパス
    /// </summary>
    public string DataFilePath { get; set; } = string.Empty;
}
