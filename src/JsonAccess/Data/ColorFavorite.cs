using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// お気に入りファイルのカラー登録(ツール別または条件別)
    /// </summary>
    public class ColorFavorite
    {
        [JsonConverter(typeof(ColorModeJsonConverter))]
        [JsonPropertyName("colorMode")]
        public ColorMode ColorMode { get; set; }

        [JsonPropertyName("favoriteList")]
        public List<ColorFavoriteList>? FavoriteList { get; set; }
    }

    public class ColorFavoriteList
    {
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
