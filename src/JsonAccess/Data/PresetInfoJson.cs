/*
 * Model of a preset file: schema version, application info, model type, basic preset data,
 * favourite settings with their rows, cut settings and two optional plot sections. A new instance
 * fills the version, the model type and the three required parts. Reading, writing and string
 * output use PresetInformationJsonContext.
 */
using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// プリセットファイル(&lt;id&gt;.json)のJSONを定義するクラス
    /// </summary>
    public class PresetInfoJson : JsonDataBase
    {
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty;

        [JsonPropertyName("application")]
        public ApplicationInfo Application { get; set; } = new();

        [JsonConverter(typeof(ModelTypeJsonConverter))]
        [JsonPropertyName("modelType")]
        public ModelType ModelType { get; set; }

        [JsonPropertyName("preset")]
        public PresetInfo Preset { get; set; }

        [JsonPropertyName("favorite")]
        public PresetFavorite Favorite { get; set; }

        /// <summary>
        /// Filled by the constructor like Preset and Favorite, so it is present even when the file
        /// omits cutSetting.
        /// </summary>
        [JsonPropertyName("cutSetting")]
        public CutSetting CutSetting { get; set; }

        /// <summary>
        /// The plot sections start null and stay null when the file omits them.
        /// </summary>
        [JsonPropertyName("plotOption")]
        public PlotOption? PlotOption { get; set; }

        [JsonPropertyName("plotCutCondition")]
        public PlotCutCondition? PlotCutCondition { get; set; }

        /// <summary>
        /// A new preset is ready to fill in: version "1.00", the model of the loaded input list and
        /// empty preset, favourite and cut-setting parts.
        /// </summary>
        public PresetInfoJson()
        {
            FileVersion = Const.PRESET_SCHEMA_VERSION;
            // This reads DataManager.Instance, so a preset must not be created inside
            // DataManager's static initialisation, the case that InputFileListJson's constructor
            // avoids. The new preset copies the model type of the input list DataManager currently
            // holds.
            ModelType = DataManager.Instance.InputFileList.ModelType;
            Preset = new PresetInfo();
            Favorite = new PresetFavorite();
            CutSetting = new CutSetting();
        }

        public static PresetInfoJson? ReadFromJson(string jsonPath) => JsonAccessor.Read<PresetInfoJson>(jsonPath, PresetInformationJsonContext.Default);
        public override bool WriteToJson(string jsonPath) => base.WriteToJson(jsonPath, PresetInformationJsonContext.Default);
        public override string GetJsonString() => base.GetJsonString(PresetInformationJsonContext.Default);
    }

    /// <summary>
    /// プリセットの基本情報
    /// </summary>
    public class PresetInfo
    {
        [JsonPropertyName("presetId")]
        public string PresetId { get; set; } = string.Empty;

        [JsonPropertyName("presetName")]
        public string PresetName { get; set; } = string.Empty;

        /// <summary>
        /// Both enums here are written through their own converters, so their JSON text form comes
        /// from PresetTypeJsonConverter and ColorModeJsonConverter.
        /// </summary>
        [JsonConverter(typeof(PresetTypeJsonConverter))]
        [JsonPropertyName("favoriteType")]
        public PresetType FavoriteType { get; set; }

        [JsonConverter(typeof(ColorModeJsonConverter))]
        [JsonPropertyName("colorMode")]
        public ColorMode ColorMode { get; set; }
    }

    /// <summary>
    /// プリセットのお気に入り設定
    /// </summary>
    public class PresetFavorite
    {
        [JsonPropertyName("isFavoriteSetting")]
        public bool IsFavoriteSetting { get; set; }

        [JsonConverter(typeof(ConditionSelectTypeJsonConverter))]
        [JsonPropertyName("favoriteConditionSelect")]
        public ConditionSelectType FavoriteConditionSelect { get; set; }

        [JsonPropertyName("favoriteList")]
        public List<PresetFavoriteList>? FavoriteList { get; set; } = [];
    }

    /// <summary>
    /// お気に入りの1行(レイヤーまたは色と、ツールまたは条件)
    /// </summary>
    public class PresetFavoriteList
    {
        [JsonPropertyName("layerId")]
        public string LayerId { get; set; } = string.Empty;

        [JsonPropertyName("layerName")]
        public string LayerName { get; set; } = string.Empty;

        /// <summary>
        /// The colours are nullable, so a row may leave both fill and stroke null while the string
        /// fields default to empty.
        /// </summary>
        [JsonPropertyName("fillColor")]
        public ColorInfo? FillColor { get; set; }

        [JsonPropertyName("strokeColor")]
        public ColorInfo? StrokeColor { get; set; }

        [JsonPropertyName("tool")]
        public string Tool { get; set; } = string.Empty;

        [JsonPropertyName("condition")]
        public string Condition { get; set; } = string.Empty;
    }
}
