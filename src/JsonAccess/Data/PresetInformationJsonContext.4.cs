using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// プリセット情報JSONデータ
    /// </summary>
    [JsonSerializable(typeof(PresetInfoJson))]
    internal partial class PresetInformationJsonContext : JsonSerializerContext
    {
    }
}
