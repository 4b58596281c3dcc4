/*
 * A popup for editing a copy of a paint and line color pair. Each edit button opens a sized child
 * window for picking a color and disables the popup's buttons while it is open. When that window
 * is destroyed, any chosen color is written into the copy and the labels and swatches are
 * refreshed. Apply closes the popup with the edited copy, cancel closes it with no result.
 */
using CommunityToolkit.Maui.Views;
using CutSettingTool.Common;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View.PopupView;

public partial class ColorEditPopupView : Popup
{
    private Window? _childWindow;

    private ColorSet _colorSetInfo;

    private string _parentWindowName;

    public ColorEditPopupView(string parentWindowName, StartMode startMode, ColorSet colorSetInfo)
    {
        InitializeComponent();

        BindingContext = this;

        this._parentWindowName = parentWindowName;

        // Edits go to this clone, and only the apply button hands it back to the caller.
        this._colorSetInfo = (ColorSet)colorSetInfo.Clone();

        if (startMode == StartMode.Add)
        {
            this.btnApplicable.Text = Resouce.Add;
            // Add mode starts with apply disabled, but the UpdateColor call below re-enables it if
            // either color is already set.
            this.btnApplicable.IsEnabled = false;
        }
        UpdateColor();
    }

    private void UpdateColor()
    {
        this.lblPaint.Text = this._colorSetInfo.PaintColorName;
        this.scvPaint.CellColor = this._colorSetInfo.Paint.Color;
        this.lblLine.Text = this._colorSetInfo.LineColorName;
        this.scvLine.CellColor = this._colorSetInfo.Line.Color;

        // Apply stays off while both colors are null, because there is nothing to return.
        if (this._colorSetInfo.Paint.Color == null && this._colorSetInfo.Line.Color == null)
        {
            this.btnApplicable.IsEnabled = false;
        }
        else
        {
            this.btnApplicable.IsEnabled = true;
        }
    }

    private void btnEnabledChange(bool setEnabled)
    {
        this.btnApplicable.IsEnabled = setEnabled;
        this.btnPaintColorEdit.IsEnabled = setEnabled;
        this.btnLineColorEdit.IsEnabled = setEnabled;
        this.btnCancel.IsEnabled = setEnabled;

        // Re-enabling the buttons still leaves apply off when both colors are null.
        if (this._colorSetInfo.Paint.Color == null && this._colorSetInfo.Line.Color == null)
        {
            this.btnApplicable.IsEnabled = false;
        }
    }

    private int To255(float component) => (int)(component * 255);

    private void btnPaintColorEdit_Clicked(object sender, EventArgs e)
    {
        try
        {
            ColorSelect(this._colorSetInfo.Paint, true);
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }
    }

    private void btnLineColorEdit_Clicked(object sender, EventArgs e)
    {
        try
        {
            ColorSelect(this._colorSetInfo.Line, false);
        }
        catch (Exception ex)
        {
            LogOut.Instance.LogError(ex);
        }
    }

    private void ColorSelect(ColorItem colorItem, bool isPaint)
    {
        this.btnEnabledChange(false);

        var secondWindow = new SelectColorPage(this._colorSetInfo.Mode, colorItem);
        this._childWindow = new Window(secondWindow)
        {
            Title = this._parentWindowName + " > " + Resouce.SelectColor
        };
        // Runs however the child window closes. A null SelectedColor means no choice was made, so
        // the buttons are re-enabled and the colors are left as they were.
        this._childWindow.Destroying += (s, args) =>
        {
            // 子ウィンドウが閉じられたとき、値を取得して現在のポップアップを表示
            if (secondWindow.SelectedColor is not null)
            {
                if (isPaint)
                {
                    // The chosen item replaces the whole Paint entry of the working copy.
                    this._colorSetInfo.Paint = secondWindow.SelectedColor;
                }
                else
                {
                    this._colorSetInfo.Line = secondWindow.SelectedColor;
                }
                btnEnabledChange(true);
                UpdateColor();
            }
            else
            {
                btnEnabledChange(true);
            }
        };

        Utility.OpenSizedWindows(this._childWindow, Const.SIZE_SELECT_COL_PAGE_W, Const.SIZE_SELECT_COL_PAGE_H);
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        this.Close();
    }

    private void btnApplicable_Clicked(object sender, EventArgs e)
    {
        // The edited clone becomes the popup's result.
        this.Close(this._colorSetInfo);
    }
}
