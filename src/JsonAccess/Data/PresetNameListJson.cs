/*
 * Models the preset name list file: a schema version, application info, a model type and a list of
 * preset entries. The constructor fills defaults from Const and from the input file list
 * DataManager currently holds. Reading, writing and string output all go through shared helpers,
 * each given PresetNameListJsonContext.Default.
 */
using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Converter;
using CutSettingTool.JsonAccess.Data;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// プリセット名リストファイルのJsonデータを格納
    /// </summary>
    public class PresetNameListJson : JsonDataBase
    {
        /// <summary>ファイルバージョン</summary>
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty; //"1.00"

        /// <summary>アプリケーション情報</summary>
        [JsonPropertyName("application")]
        public ApplicationInfo Application { get; set; } = new();

        /// <summary>機種</summary>
        [JsonConverter(typeof(ModelTypeJsonConverter))]
        [JsonPropertyName("modelType")]
        public ModelType ModelType { get; set; }

        /// <summary>カット条件ディレクトリ情報</summary>
        [JsonPropertyName("presetList")]
        public List<PresetListInfo> PresetLists { get; set; }

        /// <summary>
        /// This also runs during deserialization, so any key missing from the file keeps these
        /// defaults, and DataManager is consulted then as well.
        /// </summary>
        public PresetNameListJson()
        {
            // A read file replaces this with its own schemaVersion when the key is present.
            FileVersion = Const.PRESETLIST_SCHEMA_VERSION;

            // When no input file list is loaded, the model falls back to kCGType.
            if (DataManager.Instance.InputFileList != null)
                ModelType = DataManager.Instance.InputFileList.ModelType;
            else
                ModelType = ModelType.kCGType;
            // Keeps PresetLists non-null even before any entries are added.
            PresetLists = [];
        }

        /// <summary>
        /// プリセット名リスト書き込み
        /// </summary>
        /// <param name="jsonPath">書き込みJsonファイルのパス</param>
        /// <returns>書き込め処理の可否</returns>
        public override bool WriteToJson(string jsonPath)
        {
            // Returns the base result unchanged, supplying this type's context.
            return base.WriteToJson(jsonPath, PresetNameListJsonContext.Default);
        }

        /// <summary>
        /// プリセット名リスト読み込み
        /// </summary>
        /// <param name="jsonPath">読み込みJsonファイルのパス</param>
        /// <returns>読み込んだプリセット名リスト</returns>
        public static PresetNameListJson ReadFromJson(string jsonPath)
        {
            // Static, because it produces a new instance from the file instead of filling this
            // one.
            return JsonAccessor.Read<PresetNameListJson>(jsonPath, PresetNameListJsonContext.Default);
        }

        /// <summary>
        /// プリセット名リストのjson文字列を取得
        /// </summary>
        /// <returns>指定のJsonファイル情報</returns>
        public override string GetJsonString()
        {
            // Same context as the write path, so the string matches the file's layout.
            return base.GetJsonString(PresetNameListJsonContext.Default);
        }
    }
}
