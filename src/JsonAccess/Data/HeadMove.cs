using CutSettingTool.Common;
using CutSettingTool.JsonAccess.Converter;
using System.Text.Json.Serialization;

namespace CutSettingTool.JsonAccess.Data
{
    /// <summary>
    /// ヘッドずらしクラス
    /// </summary>
    public class HeadMove
    {
        /// <summary>
        /// ヘッドずらし有無
        /// </summary>
        public bool IsHeadMove { get; set; }
        /// <summary>
        /// ヘッドずらし幅指定座標
        /// </summary>
        [JsonConverter(typeof(HeadMovePointJsonConverter))]
        public HeadMovePoint HeadMoveWidthPoint { get; set; }
        /// <summary>
        /// ヘッドずらし幅調整量
        /// </summary>
        public double HeadMoveWidthLen { get; set; }
        /// <summary>
        /// ヘッドずらし高さ指定座標
        /// </summary>
        [JsonConverter(typeof(HeadMovePointJsonConverter))]
        public HeadMovePoint HeadMoveHeightPoint { get; set; }
        /// <summary>
        /// ヘッドずらし高さ調整量
        /// </summary>
        public double HeadMoveHeightLen { get; set; }
        /// <summary>
        /// ヘッドずらし原点更新
        /// </summary>
        public bool IsHeadMoveOriginUpdate { get; set; }
    }
}
