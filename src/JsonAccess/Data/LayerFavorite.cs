using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// お気に入りファイルのレイヤー登録(ツール別または条件別)
    /// </summary>
    public class LayerFavorite
    {
        [JsonPropertyName("favoriteList")]
        public List<LayerFavoriteList>? FavoriteList { get; set; }
    }

    public class LayerFavoriteList
    {
        [JsonPropertyName("layerName")]
        public string LayerName { get; set; } = string.Empty;

        [JsonPropertyName("tool")]
        public string Tool { get; set; } = string.Empty;

        [JsonPropertyName("condition")]
        public string Condition { get; set; } = string.Empty;
    }
}
