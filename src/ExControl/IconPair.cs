namespace CutSettingTool.ExControl
{
    /// <summary>
    /// アイコン画像ペア
    /// </summary>
    public class IconPair
    {
        /// <summary>
        /// 通常画像
        /// </summary>
        public ImageSource? Normal { get; set; }

        /// <summary>
        /// 無効画像
        /// </summary>
        public ImageSource? Disabled { get; set; }
    }
}
