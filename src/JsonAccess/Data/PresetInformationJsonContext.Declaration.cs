using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;

[JsonSerializable(typeof(PresetInfoJson))]
internal partial class PresetInformationJsonContext : JsonSerializerContext
{
}
