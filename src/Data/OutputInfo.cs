/*
 * Data classes for cut-condition output. OutputInfo holds a list of per-entry OutputInfoData
 * records whose settings are nullable strings. Each record can carry optional nested groups for
 * flute direction, perforated cut, V-cut, corner correction and automatic line splitting.
 */
namespace CutSettingTool.Data;
using System.Collections.Generic;

/// <summary>
/// OST isapi用出力XML内容
/// </summary>
public class OutputInfo
{
    /// <summary>
    /// Starts as an empty list, never null, so entries can be added directly.
    /// </summary>
    public List<OutputInfoData> outputInfoDatas { get; set; } = new();
}

public class OutputInfoData
{
    public string? Station { get; set; }
    public string? Tool { get; set;}
    public string? WorkThickness { get; set; }
    public string? Speed { get; set;}
    public string? ZPos { get; set; }
    public string? Pressure { get; set; }
    public FluteDirection? FluteDirection { get; set; }
    public PerforatedCut? PerforatedCut { get; set; }
    public VCut? VCut { get; set; }
    public ThetaCorrection? ThetaCorrection { get; set; }
    public LineAutoCut? LineAutoCut { get; set; }
}

/// <summary>
/// 紙目ありなし情報
/// </summary>
public class FluteDirection
{
    /// <summary>
    /// True as soon as any of the three values is non-null. An empty string counts as set, so
    /// Pressure = "" makes this true.
    /// </summary>
    public bool IsFluteDirection =>
        ZPos != null || Pressure != null || Angle != null;

    public string? ZPos { get; set; }
    public string? Pressure { get; set; }
    public string? Angle { get; set; }
}

/// <summary>
/// 折れ線カット情報
/// </summary>
public class PerforatedCut
{
    /// <summary>
    /// Same rule over LineType, A, B and C: any non-null value makes this true.
    /// </summary>
    public bool IsPerforatedCut =>
        LineType != null || A != null || B != null || C != null;

    public string? LineType { get; set; }
    public string? A { get; set; }
    public string? B { get; set; }
    public string? C { get; set; }
}

/// <summary>
/// V型溝カット情報
/// </summary>
public class VCut
{
    /// <summary>
    /// Same rule over Method, Zammount and FoldWidth.
    /// </summary>
    public bool IsVCut =>
        Method != null || Zammount != null || FoldWidth != null;
    public string? Method { get; set; }
    public string? Zammount { get; set; }
    public string? FoldWidth { get; set; }
}

/// <summary>
/// コーナー補正情報
/// </summary>
public class ThetaCorrection
{
    /// <summary>
    /// One value per corner-radius band, named like the ThetaCorrection items of
    /// OutputConditionItem.
    /// </summary>
    public string? R5VCut { get; set; }
    public string? R5to10 { get; set; }
    public string? R10to15 { get; set; }
    public string? R15to20 { get; set; }
    public string? R20to50 { get; set; }
    public string? R50to100 { get; set; }
    public string? R100Over { get; set; }
}

/// <summary>
/// 自動線分割 カット情報
/// </summary>
public class LineAutoCut
{
    public string? Method { get; set; }
    public string? MinLineLen { get; set; }
    public string? MinLineAng { get; set; }
    public string? SplitPoint { get; set; }
    public string? SplitPosi { get; set; }
}
