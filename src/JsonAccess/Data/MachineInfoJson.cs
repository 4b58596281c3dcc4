/*
 * Model of the machine information JSON. It holds a model tag, a list of tool tags mapped to
 * numbers, and groups of flags for attributes, functions, output options, output conditions and
 * tombo types, functions and detection. Every group is nullable and starts null, so a section
 * missing from the file stays null and callers must check it before reading flags. ToolList is the
 * only part that starts as an empty list. Reading and writing use ModelInformationJsonContext, not
 * a context named after this class.
 */
using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// 機種情報のJSONを定義するクラス
    /// </summary>
    public class MachineInfoJson : JsonDataBase
    {
        [JsonPropertyName("machine")]
        public MachineInfo? Machine { get; set; }

        /// <summary>ツール一覧("&lt;TAG&gt;": 番号)</summary>
        [JsonPropertyName("toolList")]
        public List<Dictionary<string, int>> ToolList { get; set; } = [];

        [JsonPropertyName("attribute")]
        public MachineAttribute? Attribute { get; set; }

        [JsonPropertyName("functionInfo")]
        public FunctionInfo? FunctionInfo { get; set; }

        [JsonPropertyName("outputOption")]
        public OutputOption? OutputOption { get; set; }

        [JsonPropertyName("outputCondition")]
        public OutputCondition? OutputCondition { get; set; }

        [JsonPropertyName("tomboType")]
        public TomboType? TomboType { get; set; }

        [JsonPropertyName("tomboFunction")]
        public TomboFunction? TomboFunction { get; set; }

        [JsonPropertyName("tomboDetectType")]
        public TomboDetectType? TomboDetectType { get; set; }

        [JsonPropertyName("tomboDetectInfo")]
        public TomboDetectInfo? TomboDetectInfo { get; set; }

        /// <summary>
        /// Goes through ModelInformationJsonContext.Default, like the write and string methods
        /// below, so this type's metadata comes from that shared context.
        /// </summary>
        public static MachineInfoJson? ReadFromJson(string jsonPath) => JsonAccessor.Read<MachineInfoJson>(jsonPath, ModelInformationJsonContext.Default);
        public override bool WriteToJson(string jsonPath) => base.WriteToJson(jsonPath, ModelInformationJsonContext.Default);
        public override string GetJsonString() => base.GetJsonString(ModelInformationJsonContext.Default);
    }

    /// <summary>
    /// Name reads back as empty rather than null when the key is missing.
    /// </summary>
    public class MachineInfo
    {
        /// <summary>機種タグ名(例: &lt;MODEL-X&gt;)</summary>
        [JsonPropertyName("name")]
        public string Name { get; set; } = string.Empty;
    }

    public class MachineAttribute
    {
        [JsonPropertyName("milling")]
        public bool Milling { get; set; }
    }

    public class FunctionInfo
    {
        [JsonPropertyName("createFrame")]
        public bool CreateFrame { get; set; }

        [JsonPropertyName("edgeMode")]
        public bool EdgeMode { get; set; }
    }

    /// <summary>
    /// Every flag is false when its key is missing, since a bool starts false and the deserializer
    /// sets only the keys it finds.
    /// </summary>
    public class OutputOption
    {
        [JsonPropertyName("sort")]
        public bool Sort { get; set; }

        [JsonPropertyName("headWithdrawal")]
        public bool HeadWithdrawal { get; set; }

        [JsonPropertyName("originRenewal")]
        public bool OriginRenewal { get; set; }

        [JsonPropertyName("cutStartPosition")]
        public bool CutStartPosition { get; set; }

        [JsonPropertyName("cutDirection")]
        public bool CutDirection { get; set; }

        [JsonPropertyName("repeatCreasingTool")]
        public bool RepeatCreasingTool { get; set; }

        [JsonPropertyName("useOutside")]
        public bool UseOutside { get; set; }

        [JsonPropertyName("beforeVacuumOn")]
        public bool BeforeVacuumOn { get; set; }

        [JsonPropertyName("afterVacuumOff")]
        public bool AfterVacuumOff { get; set; }

        [JsonPropertyName("sheetFeed")]
        public bool SheetFeed { get; set; }

        [JsonPropertyName("autoCut")]
        public bool AutoCut { get; set; }

        [JsonPropertyName("detailCut")]
        public bool DetailCut { get; set; }

        [JsonPropertyName("longXDivisionCut")]
        public bool LongXDivisionCut { get; set; }
    }

    /// <summary>
    /// Two flags, one for tool specification and one for condition-name specification. Both are
    /// false when absent.
    /// </summary>
    public class OutputCondition
    {
        [JsonPropertyName("toolSpecification")]
        public bool ToolSpecification { get; set; }

        [JsonPropertyName("conditionNameSpecification")]
        public bool ConditionNameSpecification { get; set; }
    }

    /// <summary>
    /// One flag per tombo type. Several may be true at once, because nothing here makes them
    /// exclusive.
    /// </summary>
    public class TomboType
    {
        [JsonPropertyName("squareTombo")]
        public bool SquareTombo { get; set; }

        [JsonPropertyName("outTombo")]
        public bool OutTombo { get; set; }

        [JsonPropertyName("inTombo")]
        public bool InTombo { get; set; }

        [JsonPropertyName("gravoTombo")]
        public bool GravoTombo { get; set; }

        [JsonPropertyName("gravoCameraTombo")]
        public bool GravoCameraTombo { get; set; }

        [JsonPropertyName("freeTombo")]
        public bool FreeTombo { get; set; }

        [JsonPropertyName("teachingTombo")]
        public bool TeachingTombo { get; set; }

        [JsonPropertyName("designatedLayerTombo")]
        public bool DesignatedLayerTombo { get; set; }
    }

    public class TomboFunction
    {
        [JsonPropertyName("patternTombo")]
        public bool PatternTombo { get; set; }
    }

    /// <summary>
    /// Three independent flags, each false unless the file sets it.
    /// </summary>
    public class TomboDetectType
    {
        [JsonPropertyName("multiCopyTombo")]
        public bool MultiCopyTombo { get; set; }

        [JsonPropertyName("hazaiTombo")]
        public bool HazaiTombo { get; set; }

        [JsonPropertyName("fullArrangeTombo")]
        public bool FullArrangeTombo { get; set; }
    }

    public class TomboDetectInfo
    {
        /// <summary>0は検出位置なし</summary>
        [JsonPropertyName("firstSearchType")]
        public int FirstSearchType { get; set; }

        /// <summary>
        /// A plain int like FirstSearchType, stored as read with no range check.
        /// </summary>
        [JsonPropertyName("secondSearchType")]
        public int SecondSearchType { get; set; }

        /// <summary>
        /// The custom converter decides the JSON form of this enum instead of the default numeric
        /// form.
        /// </summary>
        [JsonConverter(typeof(TomboSearchPosTypeJsonConverter))]
        [JsonPropertyName("searchPlaceType")]
        public TomboSearchPosType SearchPlaceType { get; set; }

        [JsonPropertyName("sizeAdjust")]
        public bool SizeAdjust { get; set; }
    }
}
