using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data;

/// <summary>
/// プリセット情報の JSON シリアライズ用コンテキスト
/// </summary>
[JsonSerializable(typeof(PresetInfoJson))]
internal partial class PresetInformationJsonContext : JsonSerializerContext { }
