/*
 * Reads and writes JSON files with System.Text.Json, and can resolve types through a
 * source-generated serializer context. Read loads the whole file as text and deserializes it,
 * logging the start and the finish. It turns a missing file or any exception into a null result
 * instead of throwing. Write gets its text from ToString, which uses indented output and relaxed
 * escaping, and then replaces the file's contents. Write catches nothing, so I/O and serialization
 * errors reach the caller.
 */
namespace CutSettingTool.JsonAccess
{
    public class JsonAccessor
    {
        /// <summary>
        /// JsonファイルをReadする
        /// </summary>
        /// <typeparam name="T">読み込みたいクラス</typeparam>
        /// <param name="filepath">Jsonのフルパス</param>
        /// <returns>Jsonから作ったObject</returns>
        public static T? Read<T>(string filepath, System.Text.Json.Serialization.JsonSerializerContext? jsonContext = null) where T : class
        {
            T? ret;
            try
            {
                Common.LogOut.Instance.LogInfo("Json Read Start : " + filepath);
                // A missing file returns null early, and no error is logged, unlike the failure
                // path below.
                if (System.IO.File.Exists(filepath) == false)
                {
                    ret = default(T);
                    return ret;
                }

                string text = string.Empty;
                using (System.IO.FileStream fs = new(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (System.IO.StreamReader rd = new(fs))
                {
                    text = rd.ReadToEnd();
                }

                System.Text.Json.JsonSerializerOptions options = new();
                if (jsonContext != null)
                {
                    // With a context, types are resolved from its generated metadata; without one,
                    // the options keep their default resolver.
                    options.TypeInfoResolver = jsonContext;
                }
                ret = System.Text.Json.JsonSerializer.Deserialize<T>(text, options);
                Common.LogOut.Instance.LogInfo("Json Read Fin.");
            }

            #region Exception処理
            catch (Exception ex)
            {
                // Parse errors, I/O errors and unresolvable types all end here and yield null, so
                // callers cannot tell them apart from a missing file.
                Common.LogOut.Instance.LogError(ex);
                ret = default(T);
            }
            #endregion

            return ret;
        }

        /// <summary>
        /// JsonファイルをWriteする
        /// </summary>
        /// <typeparam name="T">読み込みたいクラス</typeparam>
        /// <param name="filepath">Jsonのフルパス</param>
        /// <param name="contents">Writeしたい内容</param>
        public static void Write<T>(string filepath, T contents, System.Text.Json.Serialization.JsonSerializerContext? jsonContext = null) where T : class, new()
        {
            Common.LogOut.Instance.LogInfo("Json Write Start : " + filepath);

            var jsonString = ToString(contents, jsonContext);
            // FileMode.Create truncates any existing file, so the new text fully replaces the old
            // content instead of overlaying it.
            using (System.IO.FileStream fs = new(filepath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            using (System.IO.StreamWriter sw = new(fs))
            {
                sw.Write(jsonString);
            }

            Common.LogOut.Instance.LogInfo("Json Write Fin.");
        }

        /// <summary>
        /// ObjectをJson文字列に変換する
        /// </summary>
        /// <typeparam name="T">変換したいクラス</typeparam>
        /// <param name="contents">変換したいObject</param>
        /// <param name="jsonContext">シリアル化コンテキスト</param>
        /// <returns>Json文字列</returns>
        public static string ToString<T>(T contents, System.Text.Json.Serialization.JsonSerializerContext? jsonContext = null)
            where T : class, new()
        {
            System.Text.Json.JsonSerializerOptions options = new()
            {
                Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                WriteIndented = true,
            };
            if (jsonContext != null)
            {
                options.TypeInfoResolver = jsonContext;
            }
            // Serializing by the runtime type rather than by T means a derived object passed as
            // its base type still writes all of its own properties. With a context, that runtime
            // type must be registered in the context.
            return System.Text.Json.JsonSerializer.Serialize(contents, contents.GetType(), options);
        }
    }
}
