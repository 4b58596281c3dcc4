/*
 * Holds the data models for reading and writing a layer list JSON file: input file paths,
 * application information, and the layer list document itself. JsonDataBase wraps JsonAccessor so
 * that writing to a file or producing a JSON string catches and logs any exception, then returns
 * false or an empty string. LayerListJson overrides these public entry points to pass
 * LayerListJsonContext.Default to the protected overloads. Its constructor also reads
 * DataManager.Instance to choose a default model type.
 */
using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.Data;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// 加工ファイルの入力データを定義するクラス
    /// </summary>
    public class InputFilePathInfo
    {
        /// <summary>
        /// マシン情報ファイルのフルパス
        /// </summary>
        [JsonPropertyName("machineInfo")]
        public string MachineInfo { get; set; } = string.Empty;

        /// <summary>
        /// Like MachineInfo, each path starts as an empty string, so a JSON document without this
        /// key still yields a non-null value.
        /// </summary>
        [JsonPropertyName("cutCondition")]
        public string CutCondition { get; set; } = string.Empty;

        [JsonPropertyName("designDataColors")]
        public string DesignDataColors { get; set; } = string.Empty;

        [JsonPropertyName("favorite")]
        public string Favorite { get; set; } = string.Empty;

        [JsonPropertyName("colorList")]
        public string ColorList { get; set; } = string.Empty;
    }
    /// <summary>
    /// ソフトウェアの情報を持つモデル.
    /// </summary>
    public class ApplicationInfo
    {
        /// <summary>
        /// ソフトウェア名
        /// </summary>
        [JsonPropertyName("softwareName")]
        public string SoftwareName { get; set; } = string.Empty;
        /// <summary>
        /// ソフトウェアのバージョン
        /// </summary>
        [JsonPropertyName("softwareVersion")]
        public string SoftwareVersion { get; set; } = string.Empty;

        /// <summary>
        /// The version parts are kept as strings exactly as they appear in the JSON, with no
        /// numeric parsing.
        /// </summary>
        [JsonPropertyName("majorVersion")]
        public string MajorVersion { get; set; } = string.Empty;

        [JsonPropertyName("minorVersion")]
        public string MinorVersion { get; set; } = string.Empty;

        [JsonPropertyName("onlineVersion")]
        public string OnlineVersion { get; set; } = string.Empty;
    }
    /// <summary>
    /// Jsonをオブジェクトに変換する際の基底クラスです。
    /// </summary>
    public class JsonDataBase
    {
        /// <summary>
        /// オブジェクトをJsonファイルに書き込み
        /// </summary>
        /// <param name="jsonPath">書き込みを行うファイルパス</param>
        /// <returns>書き込みに成功したか(true:成功 false:失敗)</returns>
        public virtual bool WriteToJson(string jsonPath)
        {
            // Passing a null context gives JsonAccessor no serializer context; derived classes
            // override this method to supply their own.
            return WriteToJson(jsonPath, null);
        }
        protected virtual bool WriteToJson(string jsonPath, System.Text.Json.Serialization.JsonSerializerContext? jsonContext)
        {
            // Any exception from serialization or file I/O is logged and turned into false, so
            // callers only ever see the bool.
            try
            {
                JsonAccessor.Write(jsonPath, this, jsonContext);
                return true;
            }
            catch (Exception e)
            {
                LogOut.Instance.LogError(e);
                return false;
            }
        }
        /// <summary>
        /// オブジェクトをJson文字列に変換
        /// </summary>
        /// <returns>Json文字列(失敗時は空文字)</returns>
        public virtual string GetJsonString()
        {
            return GetJsonString(null);
        }
        protected virtual string GetJsonString(System.Text.Json.Serialization.JsonSerializerContext? jsonContext)
        {
            try
            {
                // On failure the caller gets string.Empty rather than an exception, which is the
                // same value a blank property would hold.
                return JsonAccessor.ToString(this, jsonContext);
            }
            catch (Exception e)
            {
                LogOut.Instance.LogError(e);
                return string.Empty;
            }
        }
    };
    /// <summary>
    /// レイヤーリストのJSONを定義するクラス
    /// </summary>
    public class LayerListJson : JsonDataBase
    {
        /// <summary>
        /// レイヤーリストのバージョン情報
        /// </summary>
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty;

        /// <summary>
        /// ソフトウェアの情報
        /// </summary>
        [JsonPropertyName("application")]
        public ApplicationInfo Application { get; set; } = new ApplicationInfo();

        /// <summary>
        /// 加工データ形式
        /// </summary>
        [JsonConverter(typeof(Converter.ModelTypeJsonConverter))]
        [JsonPropertyName("modelType")]
        public ModelType ModelType { get; set; }
        /// <summary>
        /// レイヤーリスト
        /// </summary>
        [JsonPropertyName("layerList")]
        public List<LayerList> LayerLists { get; set; }

        /// <summary>
        /// System.Text.Json calls this parameterless constructor during deserialization too, so
        /// these defaults apply first and values from the file then replace them. A file without
        /// "modelType" keeps whatever DataManager supplied.
        /// </summary>
        public LayerListJson()
        {
            FileVersion = Const.LAYERLIST_SCHEMA_VERSION;
            if (DataManager.Instance.InputFileList != null)
            {
                ModelType = DataManager.Instance.InputFileList.ModelType;
            }
            else
            {
                // Used when no input file list is loaded in DataManager.
                ModelType = ModelType.kCGType;
            }
            // Starts non-null and empty; a "layerList" array in the JSON replaces this list.
            LayerLists = new List<LayerList>();
        }
        public static LayerListJson ReadFromJson(string jsonPath)
        {
            // This read has no try/catch, so any exception from JsonAccessor.Read reaches the
            // caller.
            return JsonAccessor.Read<LayerListJson>(jsonPath, LayerListJsonContext.Default);
        }
        public override bool WriteToJson(string jsonPath)
        {
            // Routes through the base class's protected overload, so failures are still logged and
            // returned as false.
            return base.WriteToJson(jsonPath, LayerListJsonContext.Default);
        }
        public override string GetJsonString()
        {
            return GetJsonString(LayerListJsonContext.Default);
        }
    };
}
