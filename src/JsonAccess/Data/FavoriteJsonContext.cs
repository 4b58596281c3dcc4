using CutSettingTool.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;

[JsonSerializable(typeof(FavoriteJson))]
internal partial class FavoriteJsonContext : JsonSerializerContext;
