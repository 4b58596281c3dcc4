/*
 * Static helpers used across the tool: case-insensitive mapping of text to the AppMode and
 * CutConditionKey enums, XmlSerializer round trips to strings, files and deep copies, color
 * conversion and naming, fixed-size windows, tool-tag localization, and mm/inch conversion. Color
 * helpers move values between the JSON-side ColorInfo and the app's ColorItem, and name colors in
 * the same layout as the Resouce literals. Tag helpers read DataManager.Instance.ModoInfo and
 * LocalizationManager, and GetToolTagnameFromString works only because GetToolTagList and
 * GetStringFromTagname apply the same bracket trim and "-" to "_" rule. DeepCopy and
 * DeserializeXmlData log and swallow errors, while the other XML helpers let exceptions reach the
 * caller.
 */
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Translate;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Graphics;
using System.Xml.Serialization;

namespace CutSettingTool.Common
{
    internal class Utility
    {
        /// <summary>
        /// アプリモードを取得
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>モード区分</returns>
        static public AppMode GetAppMode(string mode)
        {
            // Matches the lowered text against each lowered enum name, so "FC", "Fc" and "fc" all
            // give AppMode.fc. Text that matches no name also falls back to fc, which means
            // callers cannot tell an unknown mode from fc. A null mode throws at ToLower.
            string lower = mode.ToLower();
            AppMode appMode = AppMode.fc;

            foreach (AppMode enumValue in Enum.GetValues(typeof(AppMode)))
            {
                string strValue = Enum.GetName(typeof(AppMode), enumValue)?.ToLower();
                if (strValue != null && lower.Equals(strValue))
                {
                    appMode = enumValue;
                    break;
                }
            }

            return appMode;
        }

        /// <summary>
        /// カット条件の項目キーを取得
        /// </summary>
        /// <param name="key"></param>
        /// <returns>カット条件の項目キー</returns>
        static public CutConditionKey GetCutConditionKey(string key)
        {
            // Same scheme as GetAppMode: a case-insensitive match on the enum name, stopping at
            // the first hit. Unknown text silently yields CutConditionKey.SC and a null key
            // throws.
            string lower = key.ToLower();
            CutConditionKey cutConditionKey = CutConditionKey.SC;

            foreach (CutConditionKey enumValue in Enum.GetValues(typeof(CutConditionKey)))
            {
                string strValue = Enum.GetName(typeof(CutConditionKey), enumValue)?.ToLower();
                if (strValue != null && lower.Equals(strValue))
                {
                    cutConditionKey = enumValue;
                    break;
                }
            }

            return cutConditionKey;
        }

        /// <summary>
        /// ディープコピーを行う
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aoTarget"></param>
        /// <returns></returns>
        static public T DeepCopy<T>(T aoTarget)
        {
            // Copies by serializing to XML and reading it back, so only members XmlSerializer
            // handles survive in the copy, and T needs what XmlSerializer requires, such as a
            // public parameterless constructor.
            object? lobjCopy = null;
            MemoryStream? lobjMemoryStream = null;

            try
            {
                // A null target skips serialization and leaves lobjCopy null, so for a reference
                // type T the method returns null.
                if (aoTarget != null)
                {
                    // オブジェクトをシリアル化するためのXmlSerializerオブジェクトを生成する
                    XmlSerializer serializer = new XmlSerializer(typeof(T));

                    // シリアル化したデータを書き込むためのMemoryStreamを生成する
                    lobjMemoryStream = new MemoryStream();

                    // lobjMemoryStreamをシリアル化する
                    serializer.Serialize(lobjMemoryStream, aoTarget);

                    // 読み込み位置を最初に戻す
                    lobjMemoryStream.Position = 0;

                    // lobjMemoryStreamを逆シリアル化してlobjCopyを生成する
                    lobjCopy = (T?)serializer.Deserialize(lobjMemoryStream);
                }
            }
            catch (Exception err)
            {
                // Any serialization failure is only logged, so the caller receives the same null
                // result as for a null input and must check for it.
                LogOut.Instance.LogError(err);
            }
            finally
            {
                // オブジェクトを解放する
                if (lobjMemoryStream != null)
                {
                    lobjMemoryStream.Close();
                }
                lobjMemoryStream = null;
            }

            // The null-forgiving cast hands back whatever lobjCopy holds, null included, without
            // checking it.
            return (T)lobjCopy!;
        }

        /// <summary>
        /// アプリバージョン取得
        /// </summary>
        /// <returns></returns>
        static public Version GetVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// アプリのExternalFileのデバイスパス取得
        /// </summary>
        /// <returns></returns>
        static public string GetAppExternalFileDir()
        {
            string ldDir = "";
            // Walks up from the application base directory with GetParent and then two Parent
            // steps. If any step has no parent, the chain yields null and the method returns an
            // empty string instead of a path.
            DirectoryInfo ldTargetDir = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory)?.Parent?.Parent;
            if (ldTargetDir != null)
            {
                ldDir = ldTargetDir.FullName;
            }
            return ldDir;
        }

        /// <summary>
        /// ログファイル保存ディレクトリ
        /// </summary>
        /// <returns></returns>
        static public string GetLogDir()
        {
            // Gives AppDataDirectory/Logs/Galtenex/CST.
            return Path.Combine(Path.Combine(FileSystem.AppDataDirectory, "Logs"), "Galtenex", "CST");
        }

        /// <summary>
        /// 設定ファイル保存ディレクトリ
        /// </summary>
        /// <returns></returns>
        static public string GetSettingDir()
        {
            // Settings live directly in the platform app-data directory, the same root GetLogDir
            // builds its log subfolders under.
            return FileSystem.AppDataDirectory;
        }

        #region Xml関連

        /// <summary>
        /// シリアライズしデータをXml文字列にして返す
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns>変換後TXml文字列</returns>
        public static string SerializeXmlData<T>(T dt)
        {
            // Writing through a StringWriter makes XmlSerializer declare encoding="utf-16" in the
            // header. Unlike DeserializeXmlData, serialization errors are not caught here.
            XmlSerializer s = new XmlSerializer(typeof(T));
            using (StringWriter sw = new StringWriter())
            {
                s.Serialize(sw, dt);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Xml文字列からのデシリアライズを行う
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns>T型のデシリアライズ後データ</returns>
        public static T? DeserializeXmlData<T>(string xml)
        {
            // Any parse or type mismatch is logged together with the full input text, and
            // default(T) is returned, which is null for reference types.
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(T));
                return (T?)s.Deserialize(new StringReader(xml));
            }
            catch (Exception ex)
            {
                LogOut.Instance.LogError("Xml Deserialize Error. string:" + xml, ex);
            }
            return default(T);
        }

        /// <summary>
        /// XMLファイルへの保存
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName">xmlファイルが格納されているパス</param>
        public static void WriteToXml<T>(string fileName, T data)
        {
            // Passing false overwrites any existing file, and UTF8Encoding(false) writes UTF-8
            // without a byte-order mark. Exceptions from opening or serializing propagate to the
            // caller.
            using (var writer = new StreamWriter(fileName, false, new System.Text.UTF8Encoding(false)))
            {
                XmlSerializer XMLWriter = new XmlSerializer(typeof(T));
                XMLWriter.Serialize(writer, data);
            }
        }

        /// <summary>
        /// XMLファイルの読込みを行う
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName">xmlファイルが格納されているパス</param>
        /// <returns>T型のデシリアライズ後データ</returns>
        public static T? ReadFromXml<T>(string fileName)
        {
            // XMLファイルがなければ既定値で返却
            if (File.Exists(fileName) == false)
            {
                // A missing file gives default(T), null for reference types, so callers cannot
                // tell it apart from a file holding a null value.
                return default(T);
            }

            T? data = default(T);
            using (var reader = new StreamReader(fileName, new System.Text.UTF8Encoding(false)))
            {
                XmlSerializer XMLReader = new XmlSerializer(typeof(T));
                // Unlike DeserializeXmlData, malformed content is not caught here: XmlSerializer
                // throws InvalidOperationException to the caller.
                data = (T?)XMLReader.Deserialize(reader);
            }

            return data;
        }
        #endregion

        #region Color関連

        /// <summary>
        /// カラーの名称を取得する
        /// </summary>
        /// <param name="color"></param>
        /// <param name="colorMode"></param>
        /// <returns>カラー色名称</returns>
        static public string GetColorName(ColorItem? color, ColorMode colorMode = ColorMode.CMYK)
        {
            // The checks run in priority order: no item or no Color gives the localized "none"
            // text, a custom color gives its stored name, and otherwise the stored channel values
            // are formatted for the mode. For example, a non-custom item with C=0, M=100, Y=100,
            // K=0 in CMYK mode returns a string equal to Resouce.C0M100Y100K0.
            if (color == null || color.Color == null)
            {
                return Resouce.Color_None;
            }

            if (color.IsCustomColor)
            {
                return color.ColorName;
            }

            if (colorMode == ColorMode.RGB)
            {
                return $"R={color.R} G={color.G} B={color.B}";
            }

            return $"C={color.C} M={color.M} Y={color.Y} K={color.K}";
        }

        /// <summary>
        /// TextColorからRGB値のカラー名取得
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static string GetColorNameRGB (Microsoft.Maui.Graphics.Color color)
        {
            // Works from the Color itself rather than stored channel fields, giving byte values
            // from 0 to 255, so white becomes "R=255 G=255 B=255".
            color.ToRgb(out byte R, out byte G, out byte B);
            return $"R={R} G={G} B={B}";
        }

        /// <summary>
        /// TextColorからCMYK値の名前取得
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static string GetColorNameCMYK(Microsoft.Maui.Graphics.Color color)
        {
            // The CMYK values come from RgbToCmyk, so they carry its truncation to whole numbers.
            RgbToCmyk(color, out int C,out int M,out int Y,out int K);
            return $"C={C} M={M} Y={Y} K={K}";
        }

        /// <summary>
        /// TextColorからCMYKへの変換
        /// </summary>
        /// <param name="color"></param>
        /// <param name="rC"></param>
        /// <param name="rM"></param>
        /// <param name="rY"></param>
        /// <param name="rK"></param>
        public static void RgbToCmyk(Color color, out int rC, out int rM, out int rY, out int rK)
        {
            // Uses the standard RGB to CMYK formula: K is one minus the largest channel, and each
            // of C, M and Y is scaled by 1/(1-K). For pure red (255,0,0): r=1, so k=0, giving C=0,
            // M=100, Y=100, K=0.
            color.ToRgb(out byte rByte, out byte gByte, out byte bByte);

            double r = rByte / 255.0;
            double g = gByte / 255.0;
            double b = bByte / 255.0;

            double k = 1 - Math.Max(r, Math.Max(g, b));

            // When every channel is 0, k is exactly 1 and the formula would divide by 1-k=0, so
            // black is set directly to C=0 M=0 Y=0 K=100.
            if (k == 1)
            {
                // k == 1は全てブラック
                rC = 0;
                rM = 0;
                rY = 0;
                rK = 100;
            }
            else
            {
                // k != 1の場合通常計算
                double c = (1 - r - k) / (1 - k) * 100;
                double m = (1 - g - k) / (1 - k) * 100;
                double y = (1 - b - k) / (1 - k) * 100;

                // 浮動小数点数⇒intに変換
                rC = (int)c;
                rM = (int)m;
                rY = (int)y;
                rK = (int)(k * 100);
            }
        }

        /// <summary>
        /// CMYK値⇒TextColorに変換
        /// </summary>
        /// <param name="c"></param>
        /// <param name="m"></param>
        /// <param name="y"></param>
        /// <param name="k"></param>
        /// <returns>変換後TextColor</returns>
        public static Color CmykToColor(double c, double m, double y, double k)
        {
            // CMYK値を0～1の範囲に正規化
            c /= 100;
            m /= 100;
            y /= 100;
            k /= 100;

            // ※RGB値を0～255の範囲に変換し、最も近い整数に丸め込む
            int R = (int)Math.Round(255 * (1 - c) * (1 - k));
            int G = (int)Math.Round(255 * (1 - m) * (1 - k));
            int B = (int)Math.Round(255 * (1 - y) * (1 - k));

            return Color.FromRgb(R, G, B);
        }

        /// <summary>
        /// JSON側カラー情報⇒CST側カラー情報に変換
        /// </summary>
        /// <param name="jsonColorInfo"></param>
        /// <param name="colorItem"></param>
        /// <param name="colorMode"></param>
        /// <returns></returns>
        static public bool ConvertColorInfoToColorItem(ColorInfo? jsonColorInfo, ref ColorItem? colorItem, ColorMode colorMode)
        {
            // Only a present, non-"none" ColorInfo changes colorItem, which is updated in place
            // and must then be non-null. A null or none input leaves it untouched, and the method
            // returns true on every path.
            if (jsonColorInfo != null && jsonColorInfo.NoneColor == false)
            {
                // ColorName is overwritten only for custom colors, so a non-custom item keeps
                // whatever name it already had.
                colorItem.IsCustomColor = jsonColorInfo.IsCustomColor;
                if (jsonColorInfo.IsCustomColor == true)
                {
                    colorItem.ColorName = jsonColorInfo.ColorName;
                }
                // Color is rebuilt from the 0–255 RGB values scaled to 0–1, so 255 becomes 1.0.
                colorItem.Color = Microsoft.Maui.Graphics.Color.FromRgb(jsonColorInfo.ColorR / 255d, jsonColorInfo.ColorG / 255d, jsonColorInfo.ColorB / 255d);
                // In any mode other than CMYK the stored C, M, Y and K fields keep their previous
                // values, while R, G and B below are always copied.
                if (colorMode == ColorMode.CMYK)
                {
                    colorItem.C = jsonColorInfo.ColorC;
                    colorItem.M = jsonColorInfo.ColorM;
                    colorItem.Y = jsonColorInfo.ColorY;
                    colorItem.K = jsonColorInfo.ColorK;
                }
                colorItem.R = jsonColorInfo.ColorR;
                colorItem.G = jsonColorInfo.ColorG;
                colorItem.B = jsonColorInfo.ColorB;
            }
            return true;
        }

        /// <summary>
        /// CST側カラー情報⇒JSON側カラー情報に変換
        /// </summary>
        /// <param name="colorItem"></param>
        /// <param name="jsonColorInfo"></param>
        /// <param name="colorMode"></param>
        /// <returns></returns>
        static public bool ConvertColorItemToColorInfo(ColorItem colorItem, ref ColorInfo? jsonColorInfo, ColorMode colorMode)
        {
            // On a null item the method returns false and leaves jsonColorInfo as it was.
            // Otherwise it always replaces jsonColorInfo with a new object.
            if (colorItem == null)
            {
                return false;
            }

            jsonColorInfo = new ColorInfo();

            // NoneColor is set from whether a Color exists. A name is written only for a custom
            // color, so non-custom colors store an empty name.
            if (colorItem.Color == null)
            {
                jsonColorInfo.NoneColor = true;
                jsonColorInfo.ColorName = string.Empty;
            }
            else
            {
                if (colorItem.IsCustomColor == true)
                {
                    jsonColorInfo.NoneColor = false;
                    jsonColorInfo.ColorName = colorItem.ColorName;

                }
                else
                {
                    jsonColorInfo.NoneColor = false;
                    jsonColorInfo.ColorName = string.Empty;

                }
            }
            // All seven channel values are copied whatever colorMode is, even for a "none" color.
            jsonColorInfo.IsCustomColor = colorItem.IsCustomColor;
            jsonColorInfo.ColorC = colorItem.C;
            jsonColorInfo.ColorM = colorItem.M;
            jsonColorInfo.ColorY = colorItem.Y;
            jsonColorInfo.ColorK = colorItem.K;
            jsonColorInfo.ColorR = colorItem.R;
            jsonColorInfo.ColorG = colorItem.G;
            jsonColorInfo.ColorB = colorItem.B;

            return true;
        }

        /// <summary>
        /// カラー情報が同じか判定
        /// </summary>
        /// <param name="colorItem1"></param>
        /// <param name="colorItem2"></param>
        /// <param name="colorMode"></param>
        /// <returns></returns>
        static public bool IsSameColor(ColorItem? colorItem1, ColorItem colorItem2, ColorMode colorMode)
        {
            // The checks run in order: missing items are never equal, and two items both without a
            // Color count as equal. A Color on only one side is unequal, as is a custom flag that
            // differs.
            if (colorItem1 == null)
            {
                return false;
            }

            if (colorItem2 == null)
            {
                return false;
            }

            if (colorItem1.Color == null && colorItem2.Color == null)
            {
                return true;
            }

            // 片方がnull
            if (colorItem1.Color == null)
            {
                return false;
            }

            // 片方がnull
            if (colorItem2.Color == null)
            {
                return false;
            }

            // カスタムか否かどちらかが一致しない
            if (colorItem1.IsCustomColor != colorItem2.IsCustomColor)
            {
                return false;
            }

            // カスタムカラーの場合
            if (colorItem1.IsCustomColor == true)
            {
                // Custom colors compare by name only, so two custom items with the same name but
                // different channels still count as the same.
                if (colorItem1.ColorName == colorItem2.ColorName)
                {
                    return true;
                }
                return false;
            }
            // CMYKカラーの場合
            else if (colorMode == ColorMode.CMYK)
            {
                // In CMYK mode only C, M, Y and K are compared. Items with equal CMYK but
                // different R values count as the same here, yet as different in RGB mode.
                if (colorItem1.C == colorItem2.C &&
                    colorItem1.M == colorItem2.M &&
                    colorItem1.Y == colorItem2.Y &&
                    colorItem1.K == colorItem2.K)
                {
                    return true;
                }

                return false;
            }
            // RGBカラーの場合
            else
            {
                if (colorItem1.R == colorItem2.R &&
                    colorItem1.G == colorItem2.G &&
                    colorItem1.B == colorItem2.B)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Windows関連

        /// <summary>
        /// ウィンドウサイズを指定して開く
        /// </summary>
        /// <param name="window"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        static public void OpenSizedWindows(Microsoft.Maui.Controls.Window window, int width, int height)
        {
            // 画面サイズの変更
            window.Width = width;
            // Setting the minimum and maximum to the same width and height fixes the window at
            // that size, so the user cannot resize it.
            window.Height = height;
            // 最小
            window.MinimumWidth = width;
            window.MinimumHeight = height;

            // 最大
            window.MaximumWidth = width;
            window.MaximumHeight = height;

            // If there is no current Application, the call is skipped and no window opens, without
            // any error.
            Microsoft.Maui.Controls.Application.Current?.OpenWindow(window);
        }

        #endregion

        #region モード・ツールタグ名関連

        /// <summary>
        /// Tagnameから文字列にする
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        public static bool GetStringFromTagname(string tagName,ref string res)
        {
            // On null or empty input the method returns false and res keeps its old value.
            if(string.IsNullOrEmpty(tagName) == true)
            {
                return false;
            }

            // Trim strips every leading and trailing angle bracket, and "-" becomes "_" to form
            // the lookup key, so "<ab-cd>" is looked up as "ab_cd".
            string tag = tagName.Trim('<', '>');
            tag = tag.Replace("-", "_");
            res = string.Empty;

            // res is set even when the lookup fails, so after a false result it holds the empty or
            // null text GetString returned.
            res = LocalizationManager.GetString(tag);
            if (string.IsNullOrEmpty(res))
            {
                // 取得失敗したらfalse
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文字列からTagnameにする
        /// </summary>
        /// <param name="res"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static bool GetToolTagnameFromString(string res, ref string tagName)
        {
            // The reverse of GetStringFromTagname: finds the tag whose text, made by it, equals res.
            if (string.IsNullOrEmpty(res) == true)
            {
                return false;
            }

            // ツールタグのタグ名リスト取得
            List<string> tagList = new List<string>();
            // The list comes back with brackets removed but "-" kept, which is the form
            // GetStringFromTagname accepts.
            GetToolTagList(ref tagList);

            // タグ名取得
            string tag = string.Empty;
            string text = string.Empty;
            for (int i = 0; i < tagList.Count(); i++)
            {
                // A linear search in list order: if two tags share the same localized text, the
                // first one wins.
                if (GetStringFromTagname(tagList[i], ref text) && res == text)
                {
                    tag = tagList[i];
                    break;
                }
            }

            // ツールタグ取得できなかったらfalse
            if(tag == string.Empty)
            {
                // On failure tagName keeps its old value. On success the bare tag is wrapped back
                // in angle brackets, for example "ab-cd" becomes "<ab-cd>".
                return false;
            }

            tagName = string.Empty;
            tagName = "<" + tag + ">";
            return true;
        }

        /// <summary>
        /// ツールタグのリストを取得
        /// </summary>
        /// <param name="tagList"></param>
        public static void GetToolTagList(ref List<string> tagList)
        {
            // The caller's list is replaced by a new one, so an empty list results when ModoInfo
            // is null.
            tagList = new List<string>();
            string tempTagName = string.Empty;

            if (DataManager.Instance.ModoInfo == null)
            {
                return;
            }

            // Order follows ToolList and then each dictionary's key order. The same tag found in
            // several dictionaries is added once per dictionary, and the dictionary values are not
            // read.
            foreach (IDictionary<string, int> tagDic in DataManager.Instance.ModoInfo.ToolList)
            {
                foreach (string tag in tagDic.Keys)
                {
                    tempTagName = tag;

                    // Only keys that contain "<" count as tags. A tag without a localized text is
                    // left out; like GetStringFromTagname, "a-b" is looked up as "a_b".
                    if (tempTagName.Contains("<"))
                    {
                        tempTagName = tempTagName.Trim('<', '>');
                        if (string.IsNullOrEmpty(LocalizationManager.GetString(tempTagName.Replace("-", "_"))))
                        {
                            // 取得失敗したらスキップ
                            continue;
                        }
                        tagList.Add(tempTagName);
                    }
                }
            }
        }
        #endregion

        #region 単位変換

        /// <summary>
        /// 単位変換
        /// </summary>
        /// <param name="param"></param>
        /// <param name="baseUnit"></param>
        /// <param name="convertUnit"></param>
        /// <returns></returns>
        public static double ConvertUnit(double param, Unit baseUnit, Unit convertUnit)
        {
            // Only Mm to Inch and Inch to Mm convert, for example 25.4 mm gives 1 inch. The same
            // unit, or any other pair, returns the value unchanged.
            if (baseUnit == Unit.Mm)
            {
                if (convertUnit == Unit.Inch)
                {
                    return MillimatorToInch(param);
                }
            }
            else if(baseUnit == Unit.Inch)
            {
                if (convertUnit == Unit.Mm)
                {
                    return InchToMillimeter(param);
                }
            }
            return param;
        }

        /// <summary>
        /// インチをmmに変換
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static double InchToMillimeter(double param)
        {
            // For example, 2 inches gives 50.8 mm.
            return param * 25.4;
        }

        /// <summary>
        /// mmをインチに変換
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static double MillimatorToInch(double param)
        {
            // Zero returns 0 directly, the same value the division below would give.
            if (param == 0d)
            {
                return 0;
            }

            return param / 25.4;
        }
        #endregion
    }
}
