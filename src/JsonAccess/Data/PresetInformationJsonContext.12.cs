namespace CutSettingTool.JsonAccess.Data
{
    [System.Text.Json.Serialization.JsonSerializable(typeof(global::CutSettingTool.JsonAccess.Data.PresetInfoJson))]
    internal partial class PresetInformationJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
