/*
 * Maps the cut condition JSON file to objects, a schema version plus a list of conditions, and
 * loads it through JsonAccessor using the source-generated serializer context.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// カット条件ファイル(inputFilePaths.cutCondition)のJSONを定義するクラス
    /// </summary>
    public class CutConditionJson
    {
        /// <summary>
        /// The constant default stays in place when the JSON has no schemaVersion key.
        /// </summary>
        [JsonPropertyName("schemaVersion")]
        public string FileVersion { get; set; } = Common.Const.CUTCONDITION_SCHEMA_VERSION;

        /// <summary>
        /// Stays null when the file has no CutCondition key.
        /// </summary>
        [JsonPropertyName("CutCondition")]
        public List<CutCondition>? CutConditions { get; set; }

        /// <summary>
        /// Deserializes with CutConfitionJsonContext metadata, so this class must stay registered
        /// there.
        /// </summary>
        public static CutConditionJson? ReadFromJson(string jsonPath) => JsonAccessor.Read<CutConditionJson>(jsonPath, CutConfitionJsonContext.Default);
    }
}
