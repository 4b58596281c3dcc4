using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data;

[JsonSerializable(typeof(PresetInfoJson))]
internal partial class PresetInformationJsonContext : JsonSerializerContext;
