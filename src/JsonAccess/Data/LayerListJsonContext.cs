using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;

[JsonSerializable(typeof(LayerListJson))]
internal partial class LayerListJsonContext : JsonSerializerContext;
