/*
 * Shows a read-only popup table of cutting conditions, with one column per pass in the given
 * OutputInfo and one row per OutputConditionItem value. Two grids are filled side by side:
 * grdInfoHeader holds the row labels and grdInfo holds the values. Their rows are added in
 * lockstep, so a row index means the same line in both. The constructor calls BuildTable once,
 * which defines the columns and the two heading rows and then calls CreateRow for every enum
 * value. CreateRow uses GetRowHeader for the label and CreateDataCell, with GetStr, for each
 * pass's value, while DrawLine supplies the thin gray rules between cells.
 */
using CommunityToolkit.Maui.Views;
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.Translate;
using System;

namespace CutSettingTool.View.PopupView;

public partial class InfoPopupView : Popup
{
    /// <summary>
    /// Source data read by BuildTable and CreateRow. Its pass count (outputInfoDatas.Count) sets
    /// how many value columns grdInfo gets.
    /// </summary>
    OutputInfo _outputInfo;

    /// <summary>
    /// Fixed width of column 0 in grdInfoHeader, where the row labels sit.
    /// </summary>
    readonly int ROW_HEADER_W = 200;
    /// <summary>
    /// Fixed width of every even column of grdInfo, each holding one pass's values. The odd columns
    /// between them are Auto and only hold the vertical rules.
    /// </summary>
    readonly int CLM_HEADER_W = 120;

    public InfoPopupView(OutputInfo outputInfo)
    {
        // Must run before BuildTable, because grdInfoHeader and grdInfo are created from the XAML
        // here. outputInfo must not be null, since BuildTable reads its outputInfoDatas.Count.
        InitializeComponent();
        _outputInfo = outputInfo;

        // The table is built once here from the data passed in. Changing _outputInfo later does not redraw
        // the grids.
        BuildTable();
    }


    private void BuildTable()
    {
        // ーーー 1. 行・列の定義を作成する
        #region １. 行・列の定義を作成する
        int offset = 2;
        // Rows 0 and 1 are the heading row and the thin row that carries the horizontal rule.
        // CreateRow later appends item rows starting at index 2.
        for (int i = 0; i < offset; i++)
        {
            grdInfoHeader.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (int i = 0; i < offset; i++)
        {
            GridLength clmW = GridLength.Auto;
            // Column 0 gets the fixed label width. Column 1 stays Auto, so it is only as wide as
            // the 1-unit vertical rule placed in it.
            if (i == 0)
            {
                clmW = ROW_HEADER_W;
            }

            grdInfoHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = clmW });
        }

        // ー ヘッダーの横罫線
        grdInfoHeader.Children.Add(DrawLine(false, 1, 0, offset));

        // ー ヘッダーの縦罫線
        grdInfoHeader.Children.Add(DrawLine(true, 0, 1, offset));

        // ヘッダーの基本
        string sName = Resouce.NumOfTimesCut;
        // Top-left heading cell, in row 0 of the header grid's label column.
        Label rowH = CreateCell(sName, true, TextAlignment.Start);
        Grid.SetRow(rowH, 0);
        Grid.SetColumn(rowH, 0);
        grdInfoHeader.Children.Add(rowH);


        // ーー（データ用）
        int columnCount = _outputInfo.outputInfoDatas.Count * 2;

        for (int i = 0; i < offset; i++)
        {
            grdInfo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        // Example: with 3 passes columnCount is 6, so columns 0, 2 and 4 are 120 wide for values
        // and columns 1, 3 and 5 are Auto for the rules.
        for (int i = 0; i < columnCount; i++)
        {
            GridLength clmW = GridLength.Auto;
            if (i % 2 == 0)
            {
                clmW = CLM_HEADER_W;
            }

            grdInfo.ColumnDefinitions.Add(new ColumnDefinition { Width = clmW });
        }

        // ー横罫線
        grdInfo.Children.Add(DrawLine(false, 1, 0, columnCount));

        // ー列間の縦罫線
        for (int i = 1; i < columnCount; i += 2)
        {
            // Vertical rules go in the odd columns across both heading rows. With 3 passes that is
            // columns 1, 3 and 5, so a rule also follows the last pass.
            grdInfo.Children.Add(DrawLine(true, 0, i, offset));
        }

        // ー回数の見出し
        for (int i = 0; i < _outputInfo.outputInfoDatas.Count; i++)
        {
            // Pass i maps to its value column i*2. Headings are numbered from 1, so pass 0 is
            // shown as 1.
            int n = (i * 2);

            string sCategory = (i + 1).ToString();

            Label categoryLabel = CreateCell(sCategory, true, TextAlignment.Center);
            Grid.SetRow(categoryLabel, 0);
            Grid.SetColumn(categoryLabel, n);
            grdInfo.Children.Add(categoryLabel);
        }

        #endregion

        // ーー 2. 各行のデータをセルに設定する
        #region ２. 各行のデータをセルに設定する
        var items = Enum.GetValues(typeof(OutputConditionItem));
        // Enum.GetValues returns the values sorted by their underlying numbers, so that order, not
        // declaration order, fixes the row order.
        foreach (OutputConditionItem item in items)
        {
            CreateRow(item);
        }
        #endregion


        // Appended after all item rows and only to grdInfoHeader, so from here on it has one more
        // row than grdInfo.
        grdInfoHeader.RowDefinitions.Add(new RowDefinition { Height = 15 });
    }

    /// <summary>
    /// This appends one fixed 18-unit row to both grids and fills it with the item's label and one
    /// value per pass. It has to be called after BuildTable has set up the columns, because it
    /// only adds rows.
    /// </summary>
    private void CreateRow(OutputConditionItem item)
    {
        // Computed the same way as in BuildTable, so the odd columns that get rules here match the
        // Auto columns defined there.
        int columnCount = _outputInfo.outputInfoDatas.Count * 2;
        grdInfoHeader.RowDefinitions.Add(new RowDefinition { Height = 18 });
        grdInfo.RowDefinitions.Add(new RowDefinition { Height = 18 });
        // Both grids started with the same two heading rows and each gains one row per call. The
        // index taken from grdInfoHeader is therefore also the new row of grdInfo; for the first
        // item it is 2.
        int rowID = grdInfoHeader.RowDefinitions.Count - 1;


        // ー縦罫線
        grdInfoHeader.Children.Add(DrawLine(true, rowID, 1, 1));

        for (int i = 1; i < columnCount; i += 2)
        {
            grdInfo.Children.Add(DrawLine(true, rowID, i, 1));
        }

        // ーヘッダー部
        string rowText = GetRowHeader(item);

        Label rowH = CreateCell(rowText, true, TextAlignment.Start);
        Grid.SetRow(rowH, rowID);
        Grid.SetColumn(rowH, 0);
        grdInfoHeader.Children.Add(rowH);

        // ーデータ部
        for (int i = 0; i < _outputInfo.outputInfoDatas.Count; i++)
        {
            int column = i * 2;

            // Each pass's value lands in its even column, the same column its number heading uses
            // in row 0.
            IView cell = CreateDataCell(_outputInfo.outputInfoDatas[i], item);
            // The cast is needed because CreateDataCell returns IView while Grid.SetRow takes a
            // BindableObject; the object returned is a Label.
            Grid.SetRow((BindableObject)cell, rowID);
            Grid.SetColumn((BindableObject)cell, column);
            grdInfo.Children.Add(cell);
        }
    }

    /// <summary>
    /// Returns a gray BoxView 1 unit thick, already placed in its grid cell. For a vertical rule
    /// span counts rows; for a horizontal one it counts columns.
    /// </summary>
    private IView DrawLine(bool isVertical, int row, int clm, int span)
    {
        BoxView line;
        if (isVertical)
        {
            line = new BoxView { WidthRequest = 1, BackgroundColor = Colors.Gray };
            Grid.SetRow(line, row);
            Grid.SetColumn(line, clm);
            Grid.SetRowSpan(line, span);
        }
        else
        {
            line = new BoxView { HeightRequest = 1, BackgroundColor = Colors.Gray };
            Grid.SetRow(line, row);
            Grid.SetColumn(line, clm);
            Grid.SetColumnSpan(line, span);
        }

        return line;
    }

    /// <summary>
    /// Builds a text cell with 10 units of horizontal padding, centred vertically. alignmentH sets
    /// only the horizontal alignment.
    /// </summary>
    private Label CreateCell(string text, bool isHeader = false, TextAlignment alignmentH = TextAlignment.Center)
    {
        var label = new Label
        {
            Text = text,
            FontAttributes = FontAttributes.None,
            Padding = new Thickness(10, 0),
            Margin = new Thickness(0),
        };

        label.VerticalTextAlignment = TextAlignment.Center;
        label.HorizontalTextAlignment = alignmentH;


        return label;
    }

    /// <summary>
    /// string以外の型も扱えるよう、
    /// ToStringを使用してString化する
    /// </summary>
    /// <returns></returns>
    private string GetStr<T>(T dt)
    {
        // A null input becomes an empty string. This includes a Nullable with no value produced by
        // a ?. chain in CreateDataCell.
        if (dt is null) return string.Empty;
        return dt.ToString() ?? string.Empty;
    }

    /// <summary>
    /// 項目に対応するデータのラベルを作成する
    /// </summary>
    private IView CreateDataCell(OutputInfoData dt, OutputConditionItem item)
    {
        // Const.NO_DATA is kept only for items the switch does not handle, which fall to the
        // default case.
        string str = Const.NO_DATA;

        // OutputInfoDataから各データを取り出し、Stringに格納する
        switch (item)
        {
            case OutputConditionItem.Station:
                // Station and Tool are assigned directly rather than passed through GetStr.
                str = dt.Station;
                break;

            case OutputConditionItem.Tool:
                str = dt.Tool;
                break;

            case OutputConditionItem.WorkThickness:
                str = GetStr(dt.WorkThickness);
                break;

            case OutputConditionItem.Speed:
                str = GetStr(dt.Speed);
                break;

            case OutputConditionItem.ZPos:
                str = GetStr(dt.ZPos);
                break;

            case OutputConditionItem.Pressure:
                str = GetStr(dt.Pressure);
                break;

            // ーー 折り方向
            case OutputConditionItem.FluteDirection_ZPos:
                // If the FluteDirection group is null, the ?. yields null and the cell shows an
                // empty string, not Const.NO_DATA. The later groups behave the same way.
                str = GetStr(dt.FluteDirection?.ZPos);
                break;

            case OutputConditionItem.FluteDirection_Pressure:
                str = GetStr(dt.FluteDirection?.Pressure);
                break;
            case OutputConditionItem.FluteDirection_Angle:
                str = GetStr(dt.FluteDirection?.Angle);
                break;


            // ーー ミシン目型抜き
            case OutputConditionItem.PerforatedCut_LineType:
                str = GetStr(dt.PerforatedCut?.LineType);
                break;

            case OutputConditionItem.PerforatedCut_A:
                str = GetStr(dt.PerforatedCut?.A);
                break;

            case OutputConditionItem.PerforatedCut_B:
                str = GetStr(dt.PerforatedCut?.B);
                break;

            case OutputConditionItem.PerforatedCut_C:
                str = GetStr(dt.PerforatedCut?.C);
                break;

            // ーー V溝
            case OutputConditionItem.VCut_Method:
                str = GetStr(dt.VCut?.Method);
                break;

            case OutputConditionItem.VCut_Zammount:
                str = GetStr(dt.VCut?.Zammount);
                break;

            case OutputConditionItem.VCut_FoldWidth:
                str = GetStr(dt.VCut?.FoldWidth);
                break;

            // ーー θ補正
            case OutputConditionItem.ThetaCorrection_R5VCut:
                str = GetStr(dt.ThetaCorrection?.R5VCut);
                break;

            case OutputConditionItem.ThetaCorrection_R5to10:
                str = GetStr(dt.ThetaCorrection?.R5to10);
                break;

            case OutputConditionItem.ThetaCorrection_R10to15:
                str = GetStr(dt.ThetaCorrection?.R10to15);
                break;

            case OutputConditionItem.ThetaCorrection_R15to20:
                str = GetStr(dt.ThetaCorrection?.R15to20);
                break;

            case OutputConditionItem.ThetaCorrection_R20to50:
                str = GetStr(dt.ThetaCorrection?.R20to50);
                break;

            case OutputConditionItem.ThetaCorrection_R50to100:
                str = GetStr(dt.ThetaCorrection?.R50to100);
                break;

            case OutputConditionItem.ThetaCorrection_R100Over:
                str = GetStr(dt.ThetaCorrection?.R100Over);
                break;


            // ーー 自動型抜き
            case OutputConditionItem.LineAutoCut_Method:
                str = GetStr(dt.LineAutoCut?.Method);
                break;

            case OutputConditionItem.LineAutoCut_MinLineLen:
                str = GetStr(dt.LineAutoCut?.MinLineLen);
                break;

            case OutputConditionItem.LineAutoCut_MinLineAng:
                str = GetStr(dt.LineAutoCut?.MinLineAng);
                break;

            case OutputConditionItem.LineAutoCut_SplitPoint:
                str = GetStr(dt.LineAutoCut?.SplitPoint);
                break;

            case OutputConditionItem.LineAutoCut_SplitPosi:
                str = GetStr(dt.LineAutoCut?.SplitPosi);
                break;

            default:
                break;
        }

        // Same layout as CreateCell with centred horizontal alignment, built here directly.
        var label = new Label
        {
            Text = str,
            FontAttributes = FontAttributes.None,
            Padding = new Thickness(10, 0),
            Margin = new Thickness(0),
        };

        label.VerticalTextAlignment = TextAlignment.Center;
        label.HorizontalTextAlignment = TextAlignment.Center;

        return label;
    }

    private string GetRowHeader(OutputConditionItem item)
    {
        // Grouped sub-items get four leading spaces so they appear indented under their group.
        // Items not listed, such as Station or Pressure, keep the text unindented.
        string sText = item.ToStr();
        string margin = "    ";

        switch (item)
        {
            case OutputConditionItem.FluteDirection_ZPos:
            case OutputConditionItem.FluteDirection_Pressure:
            case OutputConditionItem.FluteDirection_Angle:
                sText = margin + sText;
                break;

            case OutputConditionItem.PerforatedCut_LineType:
            case OutputConditionItem.PerforatedCut_A:
            case OutputConditionItem.PerforatedCut_B:
            case OutputConditionItem.PerforatedCut_C:
                sText = margin + sText;
                break;

            case OutputConditionItem.VCut_Method:
            case OutputConditionItem.VCut_Zammount:
            case OutputConditionItem.VCut_FoldWidth:
                sText = margin + sText;
                break;

            case OutputConditionItem.ThetaCorrection_R5VCut:
            case OutputConditionItem.ThetaCorrection_R5to10:
            case OutputConditionItem.ThetaCorrection_R10to15:
            case OutputConditionItem.ThetaCorrection_R15to20:
            case OutputConditionItem.ThetaCorrection_R20to50:
            case OutputConditionItem.ThetaCorrection_R50to100:
            case OutputConditionItem.ThetaCorrection_R100Over:
                sText = margin + sText;
                break;

            case OutputConditionItem.LineAutoCut_Method:
            case OutputConditionItem.LineAutoCut_MinLineLen:
            case OutputConditionItem.LineAutoCut_MinLineAng:
            case OutputConditionItem.LineAutoCut_SplitPoint:
            case OutputConditionItem.LineAutoCut_SplitPosi:
                sText = margin + sText;
                break;
        }

        return sText;
    }

    /// <summary>
    /// Dismisses the popup through Popup.Close. Nothing in the table is written back to
    /// _outputInfo.
    /// </summary>
    private void btnClose_Clicked(object sender, EventArgs e)
    {
        Close();
    }
}
