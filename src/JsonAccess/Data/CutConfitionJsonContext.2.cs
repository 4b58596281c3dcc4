using CutSettingTool.ViewModels;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    [JsonSerializable(typeof(CutCondition))]
    [JsonSerializable(typeof(List<Condition>))]
    [JsonSerializable(typeof(CutConditionJson))]
    internal partial class CutConfitionJsonContext : JsonSerializerContext
    {
    }
}
