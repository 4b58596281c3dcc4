/*
 * Loads translated UI strings from a resx file picked by language and serves them by key.
 * SetCulture turns the enum into a language code, LoadResources parses the file into a shared
 * dictionary, and GetString reads it, so keys come back unchanged until a load succeeds.
 */
using System.Resources;
using System.Xml.Linq;

namespace CutSettingTool.Translate;

public static class LocalizationManager
{
    public enum Language
    {
        Eng,
        Jpn,
    }
    private static string GetStr(this Language lang)
    {
        // Values outside the two members fall through the switch and keep the Japanese code.
        string localecode = "ja";
        switch(lang)
        {
            case Language.Eng:
                localecode = "en";
                break;
            case Language.Jpn:
                localecode = "ja";
                break;
        }
        return localecode;
    }
    private static Dictionary<string, string> localizedStrings = new Dictionary<string, string>();
    private static string language = "en";

    public static void SetCulture(Language lang)
    {
        LoadResources(lang.GetStr());
    }

    private static void LoadResources(string languageCode)
    {
        try
        {
            string rootdir = Common.Utility.GetAppExternalFileDir();

            string filePath = Path.Combine(rootdir, $"Translate/Strings/Resource.{languageCode}.resx");
            // A missing language file, such as Resource.ja.resx for Jpn, falls back to the neutral
            // Resource.resx.
            if (!File.Exists(filePath))
            {
                filePath = Path.Combine(rootdir, $"Translate/Strings/Resource.resx");
            }

            Common.LogOut.Instance.LogInfo($"Loaded Resource file. path : {filePath}");

            // The dictionary is replaced only after parsing succeeds; if loading throws, the catch
            // logs it and the previous strings stay in use.
            localizedStrings = LoadResxFile(filePath);

            language = languageCode;
        }
        catch (Exception ex)
        {
            Common.LogOut.Instance.LogError(ex);
        }
    }

    private static Dictionary<string, string> LoadResxFile(string filePath)
    {
        var strings = new Dictionary<string, string>();
        var doc = XDocument.Load(filePath);
        foreach (var data in doc.Descendants("data"))
        {
            var name = data.Attribute("name")?.Value ?? string.Empty;
            var value = data.Element("value")?.Value ?? string.Empty;
            if (!string.IsNullOrEmpty(name))
            {
                // A later duplicate name overwrites an earlier one, and entries without a name are
                // skipped.
                strings[name] = value;
            }
        }
        return strings;
    }

    public static string GetString(string key)
    {
        if (!localizedStrings.ContainsKey(key))
        {
            return key;
        }
        // The literal token {\n} becomes the platform line break, so "A{\n}B" yields two lines.
        return localizedStrings[key].Replace("{\\n}", Environment.NewLine);
    }
}
