/*
 * Maps a design-data color file to an object with a schema version, caution type, color mode and a
 * list of color sets, where caution and color mode go through their own converters. The
 * constructor sets default values that take effect unless the JSON supplies them. Reading, writing
 * and string output all pass DesignDataColorsJsonContext.Default to the shared helpers.
 */
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// デザインデータ Json変換用
    /// </summary>
    public class DesignDataColorsJson : JsonDataBase
    {
        /// <summary>
        /// ファイルバージョン
        /// </summary>
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty;

        /// <summary>
        /// 注意種別
        /// </summary>
        [JsonConverter(typeof(CautionTypeJsonConverter))]
        [JsonPropertyName("caution")]
        public CautionType Caution { get; set; }

        /// <summary>
        /// カットカラーモード
        /// </summary>
        [JsonConverter(typeof(ColorModeJsonConverter))]
        [JsonPropertyName("colorMode")]
        public ColorMode ColorMode { get; set; }

        /// <summary>
        /// カットカラーリスト
        /// </summary>
        [JsonPropertyName("colorSet")]
        public List<ColorSet>? ColorSet { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DesignDataColorsJson()
        {
            // A newly built object therefore writes the current schema version; when reading, a
            // schemaVersion in the file replaces it.
            FileVersion = Const.DESIGNDATACOLORS_SCHEMA_VERSION;
            ColorMode = ColorMode.CMYK;
            // Starts empty so callers can add color sets without a null check, though JSON that
            // gives colorSet as null can still leave it null.
            ColorSet = [];
        }

        public static DesignDataColorsJson? ReadFromJson(string jsonPath)
        {
            // Static, so a file is loaded without an existing instance; the return type is
            // nullable, so callers must check the result.
            return JsonAccessor.Read<DesignDataColorsJson>(jsonPath, DesignDataColorsJsonContext.Default);
        }

        public override bool WriteToJson(string jsonPath)
        {
            // Overrides the base method by calling the base overload with this type's context.
            return WriteToJson(jsonPath, DesignDataColorsJsonContext.Default);
        }

        public override string GetJsonString()
        {
            return GetJsonString(DesignDataColorsJsonContext.Default);

        }
    }
}
