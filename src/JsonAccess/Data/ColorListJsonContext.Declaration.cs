using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;

[JsonSerializable(typeof(ColorListJson))]
internal partial class ColorListJsonContext : JsonSerializerContext;
