namespace CutSettingTool.JsonAccess.Data
{
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(CutSettingTool.JsonAccess.Data.MachineInfoJson))]
    internal partial class ModelInformationJsonContext : System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
