/*
 * Model of the input file list JSON passed with -f, holding the schema version, application info,
 * language, model type, preset folder and input paths. Reading, writing and string output all go
 * through JsonAccessor and JsonDataBase. InputFileListJsonContext.Default supplies the
 * serialization metadata in each case.
 */
using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// 入力ファイルリスト(-f)のJSONを定義するクラス
    /// </summary>
    public class InputFileListJson : JsonDataBase
    {
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty object, so a fresh instance or a file without this key never leaves
        /// it null.
        /// </summary>
        [JsonPropertyName("application")]
        public ApplicationInfo Application { get; set; } = new();

        /// <summary>言語("JP"で日本語)</summary>
        [JsonPropertyName("language")]
        public string Language { get; set; } = string.Empty;

        [JsonConverter(typeof(ModelTypeJsonConverter))]
        [JsonPropertyName("modelType")]
        public ModelType ModelType { get; set; }

        /// <summary>プリセット保存フォルダ</summary>
        [JsonPropertyName("presetFolderPath")]
        public string? PresetFolderPath { get; set; }

        /// <summary>
        /// Starts as an empty object, like Application, so callers can read the paths without a
        /// null check after construction.
        /// </summary>
        [JsonPropertyName("inputFilePaths")]
        public InputFilePathInfo InputFilePaths { get; set; } = new();

        /// <summary>
        /// Created inside DataManager's static initializer, so it must not read DataManager.Instance.
        /// </summary>
        public InputFileListJson()
        {
            // Stamps the current input schema version. A file that is read back overwrites it with
            // its own schemaVersion and keeps this value only when that key is absent.
            FileVersion = Const.INPUT_SCHEMA_VERSION;
        }

        /// <summary>
        /// The result is nullable, so callers must check it before use.
        /// </summary>
        public static InputFileListJson? ReadFromJson(string jsonPath) => JsonAccessor.Read<InputFileListJson>(jsonPath, InputFileListJsonContext.Default);
        public override bool WriteToJson(string jsonPath) => base.WriteToJson(jsonPath, InputFileListJsonContext.Default);
        public override string GetJsonString() => base.GetJsonString(InputFileListJsonContext.Default);
    }
}
