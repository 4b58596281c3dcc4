using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    [JsonSerializable(typeof(InputFileListJson))]
    internal partial class InputFileListJsonContext : JsonSerializerContext
    {
    }
}
