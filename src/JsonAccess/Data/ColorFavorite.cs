/*
 * Colour registration of the favourites file: a colour mode, written through its own converter,
 * and an optional list of favourite rows that stays null when the JSON leaves it out.
 */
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
        public List<PresetFavoriteList>? FavoriteList { get; set; }
    }
}
