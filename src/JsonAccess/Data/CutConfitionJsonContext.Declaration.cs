using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;
[JsonSerializable(typeof(CutConditionJson))]
internal partial class CutConfitionJsonContext : JsonSerializerContext
{
}
