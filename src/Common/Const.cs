namespace CutSettingTool.Common;

/// <summary>
/// Application-wide constants. The page sizes come in W and H pairs. Every page is 460 wide except
/// the edit page.
/// </summary>
internal class Const
{
    /// <summary>
    /// mainPageサイズ
    /// </summary>
    public const int SIZE_MAIN_PAGE_W = 460;
    /// <summary>
    /// Main page is 460 x 800.
    /// </summary>
    public const int SIZE_MAIN_PAGE_H = 800;

    /// <summary>
    /// 素材カットプリセット設定ページのデフォルトサイズ
    /// </summary>
    public const int SIZE_DEF_CLSET_PAGE_W = 460;
    /// <summary>
    /// Default preset settings page is 460 x 600.
    /// </summary>
    public const int SIZE_DEF_CLSET_PAGE_H = 600;

    /// <summary>
    /// 編集画面のデフォルトサイズ
    /// </summary>
    public const int SIZE_EDIT_PAGE_W = 1000;
    /// <summary>
    /// Edit page is the widest at 1000 x 800, the same height as the main page.
    /// </summary>
    public const int SIZE_EDIT_PAGE_H = 800;

    /// <summary>
    /// 素材カットプリセットインポートページのデフォルトサイズ
    /// </summary>
    public const int SIZE_IMPORT_DEFCOL_PAGE_W = 460;
    /// <summary>
    /// Material preset import page is shorter than the others, 460 x 480.
    /// </summary>
    public const int SIZE_IMPORT_DEFCOL_PAGE_H = 480;

    /// <summary>
    /// レイヤーカットプリセットインポートページのデフォルトサイズ
    /// </summary>
    public const int SIZE_IMPORT_LAYER_PAGE_W = 460;
    /// <summary>
    /// Layer preset import page is 460 x 600, the same as the preset settings page.
    /// </summary>
    public const int SIZE_IMPORT_LAYER_PAGE_H = 600;

    /// <summary>
    /// レイヤー設定ページのデフォルトサイズ
    /// </summary>
    public const int SIZE_LAYER_SETTING_PAGE_W = 460;
    /// <summary>
    /// Layer setting page is also 460 x 600.
    /// </summary>
    public const int SIZE_LAYER_SETTING_PAGE_H = 600;


    /// <summary>
    /// お気に入り選択画面
    /// </summary>
    public const int SIZE_SELECT_COL_PAGE_W = 460;
    /// <summary>
    /// Favorite selection page is also 460 x 600.
    /// </summary>
    public const int SIZE_SELECT_COL_PAGE_H = 600;

    /// <summary>
    /// アプリ起動*パラメータ -m : モード
    /// </summary>
    public const string ARG_PARAM_APP_MODE = "-m";

    /// <summary>
    /// アプリ起動*パラメータ -k : カットキー
    /// </summary>
    public const string ARG_PARAM_CUT_KEY = "-k";

    /// <summary>
    /// アプリ起動*パラメータ -f : ファイルパス
    /// </summary>
    public const string ARG_PARAM_FILE_PATH = "-f";

    /// <summary>
    /// JSONのファイル拡張子
    /// </summary>
    public const string JSON_EXTENSION = ".json";
    /// <summary>
    /// プリセットファイルのファイル拡張子
    /// </summary>
    public const string PRESET_EXTENSION = ".fcp";
    /// <summary>
    /// プリセットファイルのファイル拡張子
    /// </summary>
    public const string PRESET_EXTENSION_MAC = "com.example.fcp";

    /// <summary>
    /// アプリからアプリへのプリセットファイルの受け渡し時のファイル名
    /// </summary>
    public const string PRESET_EXPORT_FILENAME_DEF = "FineCutPreset.fcp";
    /// <summary>
    /// ★ファイル名　MachineInfo.json
    /// </summary>
    public const string MODEL_INFO_JSON = "MachineInfo.json";
    /// <summary>
    /// ★ファイル名　LayerList.json
    /// </summary>
    public const string LAYER_LIST_JSON = "LayerList.json";
    /// <summary>
    /// ★ファイル名 プリセットファイル（fcp）に含まれるjsonファイル
    /// </summary>
    public const string PRESET_INFO_JSON = "PresetInfo.json";
    /// <summary>
    /// ★ファイル名 PresetList.json
    /// </summary>
    public const string PRESET_NAME_JSON = "PresetList.json";
    /// <summary>
    /// ★ファイル名 CutSettingToolInput.json
    /// </summary>
    public const string INPUT_FILE_JSON = "CutSettingToolInput.json";
    /// <summary>
    /// Isapi対応 出力XMLファイル名
    /// </summary>
    public const string OUTPUT_CONDITION_INFO_XML = "CutConditionFile.json";
    /// <summary>
    /// パス設定
    /// </summary>
    public const string INPUT_DIR = @"C:\GaltenexCmn\RL7\OST\";
    /// <summary>
    /// パス設定
    /// </summary>
    public const string OUTPUT_DIR = @"C:\GaltenexCmn\RL7\OST\";

    /// <summary>
    /// プリセットリストのファイル名
    /// </summary>
    public const string PRISET_LIST = "PresetList.csv";

    /// <summary>
    /// 情報が無い場合の項目初期値
    /// </summary>
    public const string NO_DATA = "-";

    /// <summary>
    /// プリセット名の文字長上限
    /// </summary>
    public const int NAME_LENGTH_MAX = 100;

    /// <summary>
    /// バージョン情報 "カット条件情報json" 
    /// </summary>
    public const string CUTCONDITION_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "レイヤーリスト情報json" 
    /// </summary>
    public const string LAYERLIST_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "プリセット情報json" 
    /// </summary>
    public const string PRESET_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "プリセットリストjson" 
    /// </summary>
    public const string PRESETLIST_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "入力情報json" 
    /// </summary>
    public const string INPUT_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "カラーリストjson" 
    /// </summary>
    public const string COLORLIST_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "データカラー情報json" 
    /// </summary>
    public const string DESIGNDATACOLORS_SCHEMA_VERSION = "1.00";
    /// <summary>
    /// バージョン情報 "お気に入り情報json" 
    /// </summary>
    public const string FAVORITE_SCHEMA_VERSION = "1.00";
}
