/*
 * Helpers for preset and layer bookkeeping: timestamp-based IDs, lookups between IDs and names in
 * the layer and preset lists, a unique-name generator and a version-mismatch message. Each lookup
 * scans its list in order and returns the first exact, case-sensitive match through a ref
 * parameter, reporting success as a bool. The ref value is reset to empty first, so after a failed
 * lookup it is empty. GetOriginalPresetName uses GetPresetIDByName to test whether a candidate
 * name is already taken.
 */
using CutSettingTool.JsonAccess.Data;

namespace CutSettingTool.Common;

  /// <summary>
/// プリセットに関してまとめたクラス
/// </summary>
internal class PresetUtility
{
    /// <summary>
    /// IDの基にする、現在の日付日時から文字列生成（ミリ秒軸合わせ）
    /// </summary>
    public static string MakeDateIDString()
    {
        // Returns 17 digits of local time down to the millisecond. Two calls in the same
        // millisecond return the same string.
        return DateTime.Now.ToString("yyyyMMddHHmmssfff");
    }

    /// <summary>
    /// レイヤーID生成
    /// </summary>
    public static string MakeLayerIDString()
    {
        // A layer ID is "L" followed by those 17 digits, 18 characters in all.
        return "L" + MakeDateIDString();
    }

    /// <summary>
    /// レイヤーIDの基にレイヤー名取得
    /// </summary>
    /// <param name="layerID">レイヤーID</param>
    /// <param name="layerName">対象レイヤー名</param>
    /// <returns>成功失敗フラグ</returns>
    public static bool GetLayerNameById(string layerID, ref string layerName, LayerListJson layerListJson)
    {
        bool bRet = false;
        layerName = string.Empty;

        // A null list object or null LayerLists returns false instead of throwing.
        if (layerListJson != null && layerListJson.LayerLists != null)
        {
            for (int i = 0; i < layerListJson.LayerLists.Count; i++)
            {
                if (layerListJson.LayerLists[i].LayerId == layerID)
                {
                    layerName = layerListJson.LayerLists[i].LayerName;
                    bRet = true;
                    break;
                }
            }
        }
        return bRet;
    }

    /// <summary>
    /// レイヤー名の基にレイヤーIDを取得
    /// </summary>
    /// <param name="layerName">レイヤー名</param>
    /// <param name="layerID">対象レイヤーID</param>
    /// <returns>成功失敗フラグ</returns>
    public static bool GetLayerIDByName(string layerName, ref string layerID, LayerListJson layerListJson)
    {
        bool bRet = false;
        layerID = string.Empty;

        if (layerListJson != null && layerListJson.LayerLists != null)
        {
            for (int i = 0; i < layerListJson.LayerLists.Count; i++)
            {
                if (layerListJson.LayerLists[i].LayerName == layerName)
                {
                    layerID = layerListJson.LayerLists[i].LayerId;
                    bRet = true;
                    break;
                }
            }
        }
        return bRet;
    }


    /// <summary>
    /// IDの基に名称を検索
    /// </summary>
    public static bool GetPresetNameByID(string presetID, ref string presetName, PresetNameListJson presetNameListJson)
    {
        bool bRet = false;
        presetName = string.Empty;

        // Unlike the layer lookups there is no null check here, so presetNameListJson and its
        // PresetLists must be non-null.
        for (int i = 0; i < presetNameListJson.PresetLists.Count(); i++)
        {
            if (presetNameListJson.PresetLists[i].PresetID == presetID)
            {
                presetName = presetNameListJson.PresetLists[i].PresetName;
                bRet = true;
                break;
            }
        }
        return bRet;
    }

    /// <summary>
    /// 名称の基にIDを検索
    /// </summary>
    public static bool GetPresetIDByName(string presetName, ref string presetID, PresetNameListJson presetNameListJson)
    {
        bool bRet = false;
        presetID = string.Empty;

        for (int i = 0; i < presetNameListJson.PresetLists.Count(); i++)
        {
            if (presetNameListJson.PresetLists[i].PresetName == presetName)
            {
                presetID = presetNameListJson.PresetLists[i].PresetID;
                bRet = true;
                break;
            }
        }
        return bRet;
    }

    public static bool GetOriginalPresetName(ref string newName, PresetNameListJson presetNameListJson)
    {
        //一覧にある名称かどうかチェック
        string presetID = string.Empty;
        string sChkName = newName;
        // Checks the name itself, then newName-1 up to newName-99, always suffixing the original
        // name. For example, with "A" and "A-1" taken it returns true and sets "A-2". If all 100
        // candidates are taken it returns false and leaves newName unchanged.
        for (int i = 1; i < 101; i++)
        {
            // The found ID is discarded; only whether the name exists matters.
            if (GetPresetIDByName(sChkName, ref presetID, presetNameListJson))
            {
                sChkName = newName + "-" + i;
            }
            else
            {
                newName = sChkName;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Jsonファイルのバージョン不整合時の警告
    /// </summary>
    public static string GetFileVersionErrMsg(ApplicationInfo applicationInfo)
    {
        string sMsg = Translate.LocalizationManager.GetString("M_JsonFileVersionErr");

        if (applicationInfo != null)
        {
            // When applicationInfo is present, a blank line and the creating version follow. For
            // example, MajorVersion 2 and MinorVersion 5 append "2.5". A null applicationInfo
            // gives only the base message.
            sMsg += Environment.NewLine + Environment.NewLine + Translate.LocalizationManager.GetString("M_FileCreateFineCutVer") + applicationInfo.MajorVersion + "." + applicationInfo.MinorVersion;
        }
        return sMsg;
    }
}
