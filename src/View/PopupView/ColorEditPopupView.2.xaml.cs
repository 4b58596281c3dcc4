/*
 * Lets the user view and change the paint and line colours of a working ColorSet built from the
 * caller's one. The constructor fills the labels through UpdateColor, and on Opened the buttons
 * are enabled according to the parent window name and start mode. The edit buttons navigate to
 * SelectColorPage with the colour mode, the chosen ColorItem and a FromEdit flag. The apply button
 * closes the popup with the working set as its result, while cancel closes it with none.
 */
using CutSettingTool.Common;
using CutSettingTool.Function;
using CutSettingTool.Setting;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View.PopupView;

/// <summary>
/// 色情報編集用ポップアップビュー
/// </summary>
public partial class ColorEditPopupView : CommunityToolkit.Maui.Views.Popup
{
    /// <summary>
    /// 編集画面色情報
    /// </summary>
    private ColorSet? colorEditInfo = new();

    /// <summary>
    /// 実行モード
    /// </summary>
    private readonly StartMode startMode = StartMode.CustomSetColor;

    /// <summary>
    /// 呼び元のウインドウ名
    /// </summary>
    private readonly string parentWindow = string.Empty;

    /// <summary>
    /// コンストラク
    /// 　色編集モードでの起動は、既存情報を編集する場合を想定
    /// </summary>
    /// <param name="parentWindowName">自分を呼び出した親ウインドウ名</param>
    /// <param name="startMode">起動元のモード</param>       
    /// <param name="colorSetInfo">editStorage()側の編集元情報</param>  
    public ColorEditPopupView(string parentWindowName, StartMode startMode, ColorSet colorSetInfo)
    {
        InitializeComponent();

        // startMode decides the FromEdit flag sent by ColorSelect and which edit button Opened
        // enables.
        this.startMode = startMode;
        parentWindow = parentWindowName;

        // Edits go to this new ColorSet built from colorSetInfo, and it is the set the apply
        // button returns.
        colorEditInfo = new(colorSetInfo);

        UpdateColor();

        Opened += (_, _) =>
        {
            // Every button is first disabled, then cancel alone is turned back on; btnApplicable
            // is left disabled by each branch below.
            btnEnabledChange(false);

            btnCancel.IsEnabled = true;

            // Only "EditDatas" and "New" are handled; any other parent name closes the popup as
            // soon as it opens.
            switch (this.parentWindow)
            {
                //編集画面からの起動の場合
                case "EditDatas":
                    switch (startMode)
                    {
                        //最初に個別色編集ボタンを押した（初期値がある
                        case StartMode.CustomSetColor:
                            // With CustomSetColor from the edit screen both edit buttons stay
                            // disabled, so only cancel can be used.
                            break;
                        //色指定が選択行に紐づいている場合のみ、選択色塗り変更有効化   
                        case StartMode.PaintColor:
                            btnPaintColorEdit.IsEnabled = true;
                            break;
                        //色指定が選択行に紐づいている場合のみ、選択線色変更有効化
                        case StartMode.LineColor:
                            btnLineColorEdit.IsEnabled = true;
                            break;
                        default:
                            break;
                    }
                    break;
                //新規画面からの起動の場合
                case "New":
                    // From the new screen both colours can be edited.
                    btnApplicable.IsEnabled = false;
                    btnPaintColorEdit.IsEnabled = true;
                    btnLineColorEdit.IsEnabled = true;
                    break;
                //それ以外のウインドウ(ありえないけど)
                default:
                    Close();
                    break;
            }
        };
    }

    /// <summary>
    /// 色設定更新
    /// </summary>
    private void UpdateColor()
    {
        // A null working set is replaced with an empty ColorSet so the label updates below always
        // have one to read.
        if (colorEditInfo == null)
        {
            colorEditInfo = new();
        }

        scvPaint.Text = colorEditInfo.PaintColor.ColorText + ((colorEditInfo.PaintColor.IsSpotColor) ? "(TINT100%)" : "");
        scvLine.Text = colorEditInfo.LineColor.ColorText + ((colorEditInfo.LineColor.IsSpotColor) ? "(TINT100%)" : "");
        //ボタンの背景色を更新
        if (colorEditInfo.IsMixedColor == true)
        {
            // Mixed colours show fixed colours on both labels instead of their own colour codes.
            this.lblPaint.BorderColor = ConvertColorToColor.CreateColorFromString("#1e90ff");
            this.lblPaint.BackgroundColor = ConvertColorToColor.CreateColorFromString("#1e90ff");
            this.lblLine.BorderColor = ConvertColorToColor.CreateColorFromString("#008b8b");
            this.lblLine.BackgroundColor = ConvertColorToColor.CreateColorFromString("#008b8b");
        }
        else
        {
            // Otherwise each label takes its border and background from its own colour's
            // ColorCode.
            this.lblPaint.BorderColor = ConvertColorToColor.CreateColorFromString(colorEditInfo!.PaintColor.ColorCode);
            this.lblPaint.BackgroundColor = ConvertColorToColor.CreateColorFromString(colorEditInfo.PaintColor.ColorCode);
            this.lblLine.BorderColor = ConvertColorToColor.CreateColorFromString(colorEditInfo.LineColor.ColorCode);
            this.lblLine.BackgroundColor = ConvertColorToColor.CreateColorFromString(colorEditInfo.LineColor.ColorCode);
        }
    }

    /// <summary>
    /// 定義色ボタンのサイズとEnabled状態を変更する
    /// </summary>
    /// <param name="setEnabled">trueの場合はEnabledをtrue</param>
    private void btnEnabledChange(bool setEnabled)
    {
        // Cancel and apply are disabled here whatever setEnabled is; only the two edit buttons
        // follow it.
        btnCancel.IsEnabled = false;
        btnApplicable.IsEnabled = false;
        btnPaintColorEdit.IsEnabled = setEnabled;
        btnLineColorEdit.IsEnabled = setEnabled;

    }

    /// <summary>
    /// 塗り色編集クリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnPaintColorEdit_Clicked(object sender, EventArgs e)
    {
        // Passes true so that in PaintColor or LineColor mode SelectColorPage is told the edit is
        // for paint.
        ColorSelect(colorEditInfo!.PaintColor, true);
    }

    /// <summary>
    /// 線色編集クリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnLineColorEdit_Clicked(object sender, EventArgs e)
    {
        ColorSelect(colorEditInfo!.LineColor, false);
    }

    /// <summary>
    /// Opens SelectColorPage with the navigation parameters "ColorMode", "SelectedColor" and
    /// "FromEdit". FromEdit is false in CustomSetColor mode and otherwise equals isPaint, so it is
    /// true only for the paint button in PaintColor or LineColor mode; for example the line button
    /// in LineColor mode sends false.
    /// </summary>
    private void ColorSelect(ColorItem colorItem, bool isPaint)
    {
        try
        {
            switch (startMode)
            {
                case StartMode.CustomSetColor:
                    Shell.Current.GoToAsync(nameof(SelectColorPage), true, new Dictionary<string, object>
                    {
                        { "ColorMode", this.colorEditInfo!.ColorMode },
                        { "SelectedColor", colorItem },
                        { "FromEdit", false },
                    });
                    break;
                case StartMode.PaintColor:
                    Shell.Current.GoToAsync(nameof(SelectColorPage), true, new Dictionary<string, object>
                    {
                        { "ColorMode", this.colorEditInfo!.ColorMode },
                        { "SelectedColor", colorItem },
                        { "FromEdit", isPaint }
                    });
                    break;
                case StartMode.LineColor:
                    Shell.Current.GoToAsync(nameof(SelectColorPage), true, new Dictionary<string, object>
                    {
                        { "ColorMode", this.colorEditInfo!.ColorMode },
                        { "SelectedColor", colorItem },
                        { "FromEdit", isPaint }
                    });
                    break;
                default:
                    // An unknown mode throws only to reach the catch below, which reports the
                    // message with CODE10 in an alert on the first window's page.
                    throw new InvalidOperationException($"ColorEditPopupView.ColorSelect({colorItem.ColorText},{isPaint})\r\nError CODE09\r\nError Code = " + startMode.ToString());
            }

        }
        catch (Exception ex)
        {
            _ = Application.Current!.Windows[0].Page!.DisplayAlert("ColorEditPopupView.ColorSelect", ex.Message + "\r\nError CODE10" + "\r\nPlease contact the engineer.", "OK");
        }
    }

    /// <summary>
    /// キャンセルボタンクリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        // Closes with no result, so the caller gets nothing back from cancel.
        _ = this.CloseAsync();
    }

    /// <summary>
    /// 呼出し元に値を返却して終了ボタンクリックイベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void btnApplicable_Clicked(object sender, EventArgs e)
    {
        ColorSet? colorGetInfo;

        // A null working set is returned as a new empty ColorSet, so the result is never null.
        if (colorEditInfo == null)
        {
            colorGetInfo = new ColorSet();
        }
        else
        {
            colorGetInfo = colorEditInfo;
        }

        this.CloseAsync(colorGetInfo);
    }
}
