/*
 * Holds CMYK and RGB colour lists, a schema version and application info as one JSON document.
 * Reading, writing and string conversion all go through the generic JSON helper, with
 * ColorListJsonContext as the type resolver. The constructor stamps the current schema version and
 * starts both lists empty, so a new instance serializes with empty arrays rather than nulls.
 */
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    public class ColorListJson : JsonDataBase
    {
        /// <summary>
        /// CMYKのカラーリスト
        /// </summary>
        [JsonPropertyName("CMYKcolorSet")]
        public List<ColorSet> CMYKcolorSet { get; set; }

        /// <summary>
        /// RGBのカラーリスト
        /// </summary>
        [JsonPropertyName("RGBcolorSet")]
        public List<ColorSet> RGBcolorSet { get; set; }

        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = string.Empty;

        [JsonPropertyName("application")]
        public ApplicationInfo Application { get; set; } = new();


        public ColorListJson()
        {
            FileVersion = Common.Const.COLORLIST_SCHEMA_VERSION;
            CMYKcolorSet = [];
            RGBcolorSet = [];
        }

        public static ColorListJson ReadFromJson(string jsonPath)
        {
            // The helper returns null when the file is missing or cannot be parsed, so callers can
            // receive null here despite the null-forgiving operator.
            return JsonAccessor.Read<ColorListJson>(jsonPath, ColorListJsonContext.Default)!;
        }

        public override bool WriteToJson(string jsonPath)
        {
            return base.WriteToJson(jsonPath, ColorListJsonContext.Default);
        }
        public override string GetJsonString()
        {
            return base.GetJsonString(ColorListJsonContext.Default);
        }
    }
}
