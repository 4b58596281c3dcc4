/*
 * Layer registration of the favourites file: only an optional list of favourite rows, left null
 * when the JSON omits it.
 */
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// お気に入りファイルのレイヤー登録(ツール別または条件別)
    /// </summary>
    public class LayerFavorite
    {
        [JsonPropertyName("favoriteList")]
        public List<PresetFavoriteList>? FavoriteList { get; set; }
    }
}
