/*
 * Holds the app's runtime data in one static instance shared by all callers.
 */
using CutSettingTool.JsonAccess.Data;

namespace CutSettingTool.Data;

/// <summary>
/// アプリ動作中データ
/// モデル情報、入力情報、プリセット名設定、登録素材リストなど
/// </summary>
/// 
internal class DataManager
{
    /// <summary>
    /// The required members must be set in this initializer, so the shared instance starts with
    /// empty argument and input-file objects. ModoInfo and CutConfition stay null until assigned.
    /// </summary>
    public static DataManager Instance { get; } = new DataManager()
    {
        ArgumentData = new ArgumentData(),
        InputFileList = new InputFileListJson()
    };

    public required ArgumentData ArgumentData { get; set; }
    public required InputFileListJson InputFileList { get; set; }
    /// <summary>
    /// ★プリセット設定画面表示後に作成する
    /// 
    /// モデル情報
    /// </summary>
    public MachineInfoJson? ModoInfo { get; set; }

    /// <summary>
    /// ★プリセット設定画面表示後に作成する
    /// 
    /// カット条件
    /// </summary>
    public CutConditionJson? CutConfition { get; set; }
}
