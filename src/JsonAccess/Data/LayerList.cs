/*
 * Layer entry that is both stored as JSON and bound as a row of the layer settings screen. Only
 * LayerName raises change notifications. LayerID is a second, JSON-ignored name for LayerId.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// レイヤーリストの1項目。レイヤー設定画面の行にもそのまま使うため、名称の変更を通知する。
    /// </summary>
    public class LayerList : ObservableObject
    {
        [JsonPropertyName("layerId")]
        public string LayerId { get; set; } = string.Empty;

        private string _layerName = string.Empty;
        [JsonPropertyName("layerName")]
        public string LayerName
        {
            get => _layerName;
            // SetProperty raises PropertyChanged only when the new name differs from the current
            // one.
            set => SetProperty(ref _layerName, value);
        }

        /// <summary>レイヤー設定画面側の呼び名(LayerIdと同じ値)</summary>
        [JsonIgnore]
        public string LayerID
        {
            get => LayerId;
            // Writes straight through to LayerId, so both names always hold the same value and
            // only layerId is serialized.
            set => LayerId = value;
        }

        public LayerList Clone()
        {
            // Builds a new, unbound instance, so edits to the copy do not reach rows bound to the
            // original.
            return new LayerList() { LayerId = this.LayerId, LayerName = this.LayerName };
        }
    }
}
