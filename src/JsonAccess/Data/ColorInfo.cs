/*
 * JSON shapes for a single colour and for a fill and stroke pair. A colour keeps CMYK and RGB
 * channels side by side as doubles, with flags for no colour and custom colour. Channel values are
 * stored as given, and this class does not check their ranges.
 */
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// JSON側のカラー情報(C/M/Y/K: 0～100、R/G/B: 0～255)
    /// </summary>
    public class ColorInfo
    {
        [JsonPropertyName("noneColor")]
        public bool NoneColor { get; set; }

        [JsonPropertyName("isCustomColor")]
        public bool IsCustomColor { get; set; }

        /// <summary>
        /// Starts as an empty string, so a colour without colorName reads back as empty rather than
        /// null.
        /// </summary>
        [JsonPropertyName("colorName")]
        public string ColorName { get; set; } = string.Empty;

        [JsonPropertyName("colorC")]
        public double ColorC { get; set; }

        [JsonPropertyName("colorM")]
        public double ColorM { get; set; }

        [JsonPropertyName("colorY")]
        public double ColorY { get; set; }

        [JsonPropertyName("colorK")]
        public double ColorK { get; set; }

        [JsonPropertyName("colorR")]
        public double ColorR { get; set; }

        [JsonPropertyName("colorG")]
        public double ColorG { get; set; }

        [JsonPropertyName("colorB")]
        public double ColorB { get; set; }
    }

    /// <summary>
    /// 塗りと線のカラーの組
    /// </summary>
    public class ColorSet
    {
        /// <summary>
        /// Both sides start null, so a pair may hold only a fill, only a stroke or neither.
        /// </summary>
        [JsonPropertyName("fillColor")]
        public ColorInfo? FillColor { get; set; }

        [JsonPropertyName("strokeColor")]
        public ColorInfo? StrokeColor { get; set; }
    }
}
