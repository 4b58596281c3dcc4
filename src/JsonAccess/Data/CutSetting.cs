using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// One saved cut setting, read and written with System.Text.Json. The JsonPropertyName keys are
    /// the stored format, so renaming a property is safe but changing a key string makes earlier
    /// saved files lose that value. When a key is absent from the JSON, the property keeps its
    /// initializer value here: the setting is applied, the origin is locked, both magnifications
    /// are 100, the copy grid is 1 by 1 with a margin of 10 on each axis, and the mark size is 10.
    /// Keys with no initializer fall back to false, 0 or null, so Tiling is null when "tiling" is
    /// missing and callers must check it before use. Rotate and Move are read and written only
    /// through their own converters, so their stored form follows those converters rather than the
    /// default enum handling. Copy counts are doubles even though they count copies.
    /// </summary>
    public class CutSetting
    {
        /// <summary> オブジェクトへの設定を行うか </summary>
        [JsonPropertyName("isSetCutSetting")]
        public bool IsSetCutSetting { get; set; } = true;

        /// <summary> 幅オフセット </summary>
        [JsonPropertyName("widthOffset")]
        public double WidthOffset { get; set; }

        /// <summary> 高さオフセット </summary>
        [JsonPropertyName("heightOffset")]
        public double HeightOffset { get; set; }

        /// <summary> 縦横比ロック解除設定 </summary>
        [JsonPropertyName("unLockRatioCheck")]
        public bool UnLockRatioCheck { get; set; }

        /// <summary> 回転 </summary>
        [JsonConverter(typeof(RotateJsonConverter))]
        [JsonPropertyName("rotate")]
        public Rotate Rotate { get; set; }

        /// <summary> 移動 </summary>
        [JsonConverter(typeof(MoveJsonConverter))]
        [JsonPropertyName("move")]
        public Move Move { get; set; }

        /// <summary> Fit設定 </summary>
        [JsonPropertyName("isFit")]
        public bool IsFit { get; set; }

        /// <summary> 鏡像反転 </summary>
        [JsonPropertyName("isMirror")]
        public bool IsMirror { get; set; }

        /// <summary> 枠出力 </summary>
        [JsonPropertyName("isFrame")]
        public bool IsFrame { get; set; }

        /// <summary> 枠出力マージン幅 </summary>
        [JsonPropertyName("widthFrameMargin")]
        public double WidthFrameMargin { get; set; }

        /// <summary> 枠出力マージン高さ </summary>
        [JsonPropertyName("heightFrameMargin")]
        public double HeightFrameMargin { get; set; }

        /// <summary> センターマーク </summary>
        [JsonPropertyName("isCenterMark")]
        public bool IsCenterMark { get; set; }

        /// <summary> コーナーマーク </summary>
        [JsonPropertyName("isCornerMark")]
        public bool IsCornerMark { get; set; }

        /// <summary> タイル生成 </summary>
        [JsonPropertyName("tiling")]
        public Tiling Tiling { get; set; }

        /// <summary> 拡大 </summary>
        [JsonPropertyName("widthMagnification")]
        public double WidthMagnification { get; set; } = 100;

        /// <summary> 拡大 </summary>
        [JsonPropertyName("heightMagnification")]
        public double HeightMagnification { get; set; } = 100;

        /// <summary> 幅コピー個数 </summary>
        [JsonPropertyName("widthCopyCount")]
        public double WidthCopyCount { get; set; } = 1;

        /// <summary> 高さコピー個数 </summary>
        [JsonPropertyName("heightCopyCount")]
        public double HeightCopyCount { get; set; } = 1;

        /// <summary> 幅コピーマージン </summary>
        [JsonPropertyName("widthCopyMargin")]
        public double WidthCopyMargin { get; set; } = 10;

        /// <summary> 高さコピーマージン </summary>
        [JsonPropertyName("heightCopyMargin")]
        public double HeightCopyMargin { get; set; } = 10;

        /// <summary> 原点ロック </summary>
        [JsonPropertyName("isOriginLock")]
        public bool IsOriginLock { get; set; } = true;

        /// <summary> トンボ </summary>
        [JsonPropertyName("tombo")]
        public Tombo Tombo { get; set; }

        /// <summary> マークサイズ </summary>
        [JsonPropertyName("markSize")]
        public double MarkSize { get; set; } = 10;
    }
}
