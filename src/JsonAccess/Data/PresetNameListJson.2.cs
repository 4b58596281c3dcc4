/*
 * Shapes a preset list as application info, version and date strings and a list of preset entries,
 * with every property initialised so a new instance starts with no null values.
 */
using CutSettingTool.Common;

namespace CutSettingTool.JsonAccess.Data;

public class PresetNameListJson
{
    public ApplicationInfo ApplicationInfo { get; set; } = new ApplicationInfo("", "", "");
    public string FetchVersion { get; set; } = "";
    public string LastModifityDate { get; set; } = "";
    public List<PresetListInfo> ObjectList { get; set; } = [];
}

public class PresetListInfo
{
    public string Path {get; set;} = "";
    public string PresetName {get; set;} = "";
    /// <summary>
    /// Until set, an entry's preset type is Application and its model type is PresetList.
    /// </summary>
    public PresetType PresetType { get; set; } = PresetType.Application;
    public string PresetFileName {get;set;} = "";
    public ModelType ModelType { get; set; } = ModelType.PresetList;
}
