/*
 * Holds one set of condition values that are read from and written to JSON, with every value
 * stored as a nullable string. Each property fixes its JSON key with JsonPropertyName and sends
 * reading and writing through AnyTypeToStringConverter. Callers therefore get text and must parse
 * any numbers themselves. No property has an initializer, so a key missing from the input leaves
 * that property null, and nothing here checks values or relations between them.
 */
using CutSettingTool.JsonAccess.Converter;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// Plain data holder with no behaviour: every member is an auto-property, so all validation and
    /// conversion of values is left to code that reads the strings.
    /// </summary>
    public class Condition
    {
        /// <summary>
        /// The JsonPropertyName on each property repeats the C# name; because the attribute fixes
        /// the key, renaming a property in code does not change the JSON it matches, while editing
        /// the attribute string does.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CFXUnit")]
        public string? CFXUnit { get; set; }

        /// <summary>
        /// Every property carries the same converter attribute; a new property added without it is
        /// handled by the serializer's default string handling instead of AnyTypeToStringConverter.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Tool")]
        public string? Tool { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Thickness")]
        public string? Thickness { get; set; }

        /// <summary>
        /// SpeedCM and SpeedMM are independent keys; nothing here keeps them consistent, so setting
        /// one leaves the other unchanged.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("SpeedCM")]
        public string? SpeedCM { get; set; }

        /// <summary>
        /// Values stay as strings after reading, so "10" and "10.0" are kept exactly as given
        /// rather than being normalised.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("SpeedMM")]
        public string? SpeedMM { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("ZPosition")]
        public string? ZPosition { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Press")]
        public string? Press { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PressLevel")]
        public string? PressLevel { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Offset")]
        public string? Offset { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Flute")]
        public string? Flute { get; set; }

        /// <summary>
        /// The Flute-prefixed keys form their own group of separate properties; a caller can set
        /// any subset and leave the others null.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("FluteZpos")]
        public string? FluteZpos { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("FlutePress")]
        public string? FlutePress { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("FluteAngle")]
        public string? FluteAngle { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PerfCut")]
        public string? PerfCut { get; set; }

        /// <summary>
        /// The Perf-prefixed keys are likewise unrelated at this level; no property depends on
        /// PerfCut or PerfLineType.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PerfLineType")]
        public string? PerfLineType { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PerfALength")]
        public string? PerfALength { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PerfBLength")]
        public string? PerfBLength { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PerfSpacing")]
        public string? PerfSpacing { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("VCutType")]
        public string? VCutType { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("VCutZ")]
        public string? VCutZ { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("VCutOffset")]
        public string? VCutOffset { get; set; }

        /// <summary>
        /// Theta and the Theta…R… keys that follow are separate strings; no ordering or range
        /// between them is enforced in this class.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta")]
        public string? Theta { get; set; }

        /// <summary>
        /// Each banded key is matched on its exact name, so a JSON key that differs only in
        /// spelling is not bound to any property here.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("ThetaR5")]
        public string? ThetaR5 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("ThetaR5V")]
        public string? ThetaR5V { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta5R10")]
        public string? Theta5R10 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta10R15")]
        public string? Theta10R15 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta15R20")]
        public string? Theta15R20 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta10R20")]
        public string? Theta10R20 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta20R50")]
        public string? Theta20R50 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta50R100")]
        public string? Theta50R100 { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Theta100R")]
        public string? Theta100R { get; set; }

        /// <summary>
        /// The Divide-prefixed keys follow the same pattern: each is optional and stored as given.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("DivideCut")]
        public string? DivideCut { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("DivideDirect")]
        public string? DivideDirect { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("DivideLimit")]
        public string? DivideLimit { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("DivideAngle")]
        public string? DivideAngle { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("DividePos")]
        public string? DividePos { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("DivideLen")]
        public string? DivideLen { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CutDirection")]
        public string? CutDirection { get; set; }

        /// <summary>
        /// Rpm, ZSpeed, CuttingDepth and Milling are plain strings; numeric input only works if the
        /// converter turns the token into text.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Rpm")]
        public string? Rpm { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("ZSpeed")]
        public string? ZSpeed { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CuttingDepth")]
        public string? CuttingDepth { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Milling")]
        public string? Milling { get; set; }

        /// <summary>
        /// The Laser-prefixed keys are grouped only by name; the class holds them side by side with
        /// the cutter settings without choosing between them.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("LaserSpeed")]
        public string? LaserSpeed { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("LaserPower")]
        public string? LaserPower { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("LaserFreq")]
        public string? LaserFreq { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("LaserDpi")]
        public string? LaserDpi { get; set; }

        /// <summary>
        /// InkName, MediaType and the keys after them are stored as text just like the others, so
        /// one Condition can carry values for several kinds of work at once.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("InkName")]
        public string? InkName { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("MediaType")]
        public string? MediaType { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("MediaThickness")]
        public string? MediaThickness { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("NozzleType")]
        public string? NozzleType { get; set; }

        /// <summary>
        /// The blank lines around this property carry no meaning; the order of properties here is
        /// the order the serializer writes keys by default.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CoatingThickness")]
        public string? CoatingThickness { get; set; }      


        /// <summary>
        /// Gap through PitchAdjust continue the same pattern: nullable text, fixed key, shared
        /// converter.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Gap")]
        public string? Gap { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("NozzleRotation")]
        public string? NozzleRotation { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("FlowRate")]
        public string? FlowRate { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("AtomizationPress")]
        public string? AtomizationPress { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CoatDBSpeed")]
        public string? CoatDBSpeed { get; set; }

        /// <summary>
        /// Pitch and PitchAdjust are separate keys, so adjusting one does not recompute the other.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("Pitch")]
        public string? Pitch { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("SpeedAdjust")]
        public string? SpeedAdjust { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("PitchAdjust")]
        public string? PitchAdjust { get; set; }


        /// <summary>
        /// The Coating-prefixed keys near the end are optional like every other member; null means
        /// the key was absent or explicitly null in the JSON.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CoatingFillDirection")]
        public string? CoatingFillDirection { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("MisalignmentCorrect")]
        public string? MisalignmentCorrect { get; set; }

        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CoatingJoinLimit")]
        public string? CoatingJoinLimit { get; set; }

        /// <summary>
        /// Last mapped key; any JSON key not listed above is not stored by this class when reading.
        /// </summary>
        [JsonConverter(typeof(AnyTypeToStringConverter))]
        [JsonPropertyName("CoatingFillOffset")]
        public string? CoatingFillOffset { get; set; }


    }
}
