using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    [JsonSerializable(typeof(PresetNameListJson))]
    internal partial class PresetNameListJsonContext : JsonSerializerContext
    {
    }
}
