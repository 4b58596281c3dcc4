/*
 * Holds one cut condition as it is read from or written to JSON. Each property maps to a
 * camel-case key through JsonPropertyName, and the two enum properties go through their own
 * converters. Numeric cut and laser settings sit beside three boolean flags for speed, pressure
 * and offset. The string properties start empty, so a file that lacks those keys leaves them as
 * empty strings rather than null.
 */
using System.Text.Json.Serialization;
using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// カット条件Jsonファイル
    /// </summary>
    public class PlotCutCondition
    {
        /// <summary>カット条件名</summary>
        [JsonPropertyName("cutConditionName")]
        public string CutConditionName { get; set; } = string.Empty;

        /// <summary>カット条件タイプ</summary>
        [JsonConverter(typeof(CutConditionSetTypeJsonConverter))]
        [JsonPropertyName("cutConditionType")]
        public CutConditionSetType CutConditionType { get; set; }

        /// <summary>カット条件工具</summary>
        [JsonPropertyName("cutConditionTool")]
        public string CutConditionTool { get; set; } = string.Empty;

        /// <summary>カット条件速度</summary>
        [JsonPropertyName("cutConditionSpeed")]
        public double CutConditionSpeed { get; set; }

        /// <summary>カット条件圧力</summary>
        [JsonPropertyName("cutConditionPress")]
        public double CutConditionPress { get; set; }

        /// <summary>カット条件オフセット</summary>
        [JsonPropertyName("cutConditionOffset")]
        public double CutConditionOffset { get; set; }

        /// <summary>レーザー速度</summary>
        [JsonPropertyName("laserSpeed")]
        public double LaserSpeed { get; set; }

        /// <summary>レーザー出力</summary>
        [JsonPropertyName("laserPower")]
        public double LaserPower { get; set; }

        /// <summary>レーザー周波数</summary>
        [JsonPropertyName("laserFreq")]
        public double LaserFreq { get; set; }

        /// <summary>レーザーDPI</summary>
        [JsonPropertyName("laserDpi")]
        public string LaserDpi { get; set; } = string.Empty;

        /// <summary>速度設定 有無</summary>
        [JsonPropertyName("isSetSpeed")]
        public bool IsSetSpeed { get; set; }

        /// <summary>
        /// Flag stored beside CutConditionPress, in the same way IsSetSpeed pairs with speed; a
        /// file without this key leaves it false.
        /// </summary>
        [JsonPropertyName("isSetPress")]
        public bool IsSetPress { get; set; }

        /// <summary>
        /// Companion flag for CutConditionOffset, following the same pattern as the speed and
        /// pressure flags.
        /// </summary>
        [JsonPropertyName("isSetOffset")]
        public bool IsSetOffset { get; set; }

        /// <summary>
        /// The converter replaces the default numeric enum encoding, so the file holds whatever
        /// form IdCutOutputFormatJsonConverter writes.
        /// </summary>
        [JsonConverter(typeof(IdCutOutputFormatJsonConverter))]
        [JsonPropertyName("idCutOutputFormat")]
        public IdCutOutputFormat IdCutOutputFormat { get; set; }

        /// <summary>
        /// Starts as an empty string, so a file without this key still yields a non-null path
        /// string.
        /// </summary>
        [JsonPropertyName("idCutHotFolder")]
        public string IdCutHotFolder { get; set; } = string.Empty;
    }
}
