namespace CutSettingTool.JsonAccess.Data
{
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::CutSettingTool.JsonAccess.Data.DesignDataColorsJson))]
    internal partial class DesignDataColorsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
