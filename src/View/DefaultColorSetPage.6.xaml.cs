/*
 * Lets the user choose whether default color templates use CMYK or RGB, shows a row of small tab
 * buttons for that mode, and loads a preset picked from a browse popup. The constructor loads CMYK
 * data, takes the buttons from the visual tree and checks the radio button that matches
 * Const.SwitchColorTemplateMode. OnAppearing then selects the first tab, wires the button clicks
 * and shows or hides buttons for the current mode. SwitchEnableFlg is shared state: it blocks the
 * radio handlers while the page sets IsChecked itself, so those changes do not reload data or flip
 * the global mode. OK and Cancel both only close the page, which also sends
 * ChildWindowExitMessage.
 */
using CutSettingTool.Model;
using CutSettingTool.ViewModel;
using System.Text.Json;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using CutSettingTool.Src;

namespace CutSettingTool.View;

public partial class DefaultColorSetPage : ContentPage
{
    #region //============================= ローカル変数 =============================
    /// <summary>
    /// Holds the mode read from the radio buttons. None is chosen only when neither is checked, and
    /// the code then treats it like RGB.
    /// </summary>
    enum ColorType
    {
        None,
        CMYK,
        RGB
    }

    /// <summary>
    /// Small tab buttons, gathered once in the constructor and indexed by the Const button-position
    /// constants.
    /// </summary>
    Button[]? btnSelectArray;//ボタン配列
    /// <summary>
    /// Gate for the radio CheckedChanged handlers. While it is false they return at once.
    /// </summary>
    bool SwitchEnableFlg;//マスタモード切り替え可能かフラグ
    #endregion
    /// <summary>
    /// The button lookup assumes a fixed layout: TabContentView, then VerticalStackLayout, then
    /// Grid, then Border, then a Layout of Buttons. Each step takes the first match, so a change to
    /// the XAML nesting breaks it.
    /// </summary>
    public DefaultColorSetPage()
    {
        InitializeComponent();

        //設備毎の初期設定値を取得
        _ = Job.Instance.IniArrayIndexAndFileDialogPath;

        //テンプレート一覧ファイルがCMYK　RGB混在だとエラーするので仕切り直し
        CmykInfoUpdateLoad(Constant.dicTypeCMYK, Constant.listDeviceCMYK);

        //ボタン配列をセットする
        btnSelectArray = (this.TabContentView
            .Content.Children
            .OfType<VerticalStackLayout>()
            .FirstOrDefault()!
            .Children
            .OfType<Grid>().FirstOrDefault()!
            .Children
            .OfType<Border>().FirstOrDefault()!
            .Content as Layout)!
            .Children
            .OfType<Button>().ToArray();

        //スイッチを必要箇所で切り出して操作できるように
        SwitchEnableFlg = true;
        //マスタモード切り替えスイッチを設定
        if (Const.SwitchColorTemplateMode)
        {
            // The flag is already true, so this change is not blocked by it in the CheckedChanged
            // handler.
            this.rbtCmyk.IsChecked = true;
        }
        else
        {
            this.rbtRgb.IsChecked = true;
        }

        //スイッチを必要箇所で切り出して操作できるように
        SwitchEnableFlg = true;
    }

    /// <summary>
    /// Runs every time the page is shown, so the tab selection and button visibility are rebuilt
    /// each time.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();

        //これを入れないと画面立ち上げ時にスイッチをONにしたのと同じ状態になるのを防止
        SwitchEnableFlg = true;

        #region //タブ先頭を表示
        // Always starts on the button at index 0.
        TabSelected(btnSelectArray![0]);
        #endregion

        #region //小ボタンの表示を設定
        //とりあえずイベントを登録しとく。
        foreach (var child in btnSelectArray!)
        {
            //押された小ボタンの登録
            child.Clicked -= btnPlus_Clicked;
            // Removing the handler before adding it keeps one subscription per button, even though
            // OnAppearing runs again on every display.
            child.Clicked += btnPlus_Clicked;
            // Stores the highlight color under the "selectedColor" resource key of each button.
            child.Resources["selectedColor"] = Color.FromRgb(38, 107, 253);
        }
        #endregion

        #region //タブの表示を、プリセットの色モードに応じて変える

        // Also resets the radio buttons to match Const.SwitchColorTemplateMode, with
        // SwitchEnableFlg turned off.
        UpdateTabVisibilityByColorMode();

        // マスタモード切替（rbtCmyk/rbtRgb）に応じてプレビュー色も切り替え
        RefreshThumbnailByMasterMode(rbtCmyk.IsChecked);

        #endregion
    }

    #region //================================= イベント =================================
    /// <summary>
    /// デザインボタンが押されたら
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    async void btnFromDesgine_Clicked(object sender, EventArgs e)
    {
        // The popup gets 0 for CMYK and 1 otherwise, so None and RGB open the same list.
        ColorType type;
        if (rbtCmyk.IsChecked)
            type = ColorType.CMYK;
        else if (rbtRgb.IsChecked)
            type = ColorType.RGB;
        else
            type = ColorType.None;
        // プリセットフォルダ参照ボタンが押された時
        CutCondition? selectData = (await Navigation.ShowPopupAsync(new PresetBrowseWindow(type == ColorType.CMYK ? 0 : 1))) as CutCondition;
        // A dismissed popup, or a result that is not a CutCondition, ends the handler with nothing
        // loaded.
        if (selectData is null)
            return;
        // The load follows the mode at click time. None falls to the RGB branch.
        if (type == ColorType.CMYK)
        {
            await CmykDefResetLoad_Click(selectData);
        }

        else
        {
            await RgbDefResetLoad_Click(selectData);
        }
    }
    /// <summary>
    /// お気に入りが押されたら
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    async void btnFromFavorite_Clicked(object sender, EventArgs e)
    {
        // Same flow as the design button: read the mode, open PresetBrowseWindow, then load CMYK
        // or RGB.
        ColorType type;
        if (rbtCmyk.IsChecked)
            type = ColorType.CMYK;
        else if (rbtRgb.IsChecked)
            type = ColorType.RGB;
        else
            type = ColorType.None;
        // プリセットフォルダ参照ボタンが押された時
        CutCondition? selectData = (await Navigation.ShowPopupAsync(new PresetBrowseWindow(type == ColorType.CMYK ? 0 : 1))) as CutCondition;
        if (selectData is null)
            return;
        if (type == ColorType.CMYK)
        {
            await CmykDefResetLoad_Click(selectData);
        }

        else
        {
            await RgbDefResetLoad_Click(selectData);
        }
    }
    /// <summary>
    /// 小さいボタンが押された時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void btnPlus_Clicked(object sender, EventArgs e)
    {
        // Clears the old selection with UnSelect before TabSelected marks the clicked button.
        if (sender is Button button)
        {
            #region //押された小ボタンの処理
            //小ボタンを非選択にする
            UnSelect(button);
            #endregion
            #region //タブの追加
            //タブ最後尾を表示
            TabSelected(button);
            #endregion
        }
    }
    /// <summary>
    /// メニューボタンが押された時
    /// </summary>
    /// <param name = "sender" ></ param >

    /// <param name = "e" ></ param >

    void btnMenu_Clicked(object sender, EventArgs e)
    {
        //挙動が怪しかったらタブに移ってやる
        TabSelected(sender as Button);
    }
    /// <summary>
    /// ランチャーメニューボタンが押された時
    /// </summary>
    /// <param name = "sender" ></ param >

    /// <param name = "e" ></ param >

    void btnLauncherMenu_Clicked(object sender, EventArgs e)
    {
        //挙動が怪しかったらタブに移ってやる
        TabSelected(sender as Button);
    }
    /// <summary>
    /// マスタモード切り替えスイッチが押されたら
    /// </summary>
    /// <param name = "sender" ></ param >

    /// <param name = "e" ></ param >

    void rbtCmyk_CheckedChanged(object sender, EventArgs e)
    {

        // False only while UpdateTabVisibilityByColorMode sets IsChecked itself.
        if (!SwitchEnableFlg)//スイッチが切り替え可能でなければ実行しない
        {
            return;
        }
        // CheckedChanged fires on both check and uncheck, so only the button that becomes checked
        // reloads data and sets the mode.
        if (rbtCmyk.IsChecked)
        {
            CmykInfoUpdateLoad(Constant.dicTypeCMYK, Constant.listDeviceCMYK);
            //色のモードをCMYKにする
            Const.SwitchColorTemplateMode = true;

        }
    }
    /// <summary>
    /// Mirror of rbtCmyk_CheckedChanged: loads the RGB type and device lists and sets the mode to
    /// false.
    /// </summary>
    void rbtRgb_CheckedChanged(object sender, EventArgs e)
    {

        if (!SwitchEnableFlg)//スイッチが切り替え可能でなければ実行しない
        {
            return;
        }
        if (rbtRgb.IsChecked)
        {
            CmykInfoUpdateLoad(Constant.dicTypeRGB, Constant.listDeviceRGB);

            //色のモードをRGBにする
            Const.SwitchColorTemplateMode = false;
        }
    }
    #endregion
    /// <summary>
    /// 色モードに応じてタブの表示/非表示を更新
    /// </summary>
    void UpdateTabVisibilityByColorMode()
    {
        // Nothing to show or hide before the button array exists.
        if (btnSelectArray == null || btnSelectArray.Length == 0)
            return;

        //マスタモード切り替え状況に応じて転写色の小ボタンの非表示を変える
        var (idx, cust) = Job.Instance.IniArrayIndexAndFileDialogPath;

        //プリセットで想定外の色モードが入っていたら読み込みを終了する。
        if (idx > 1)
        {
            // An index above 1 leaves every button in its current visibility.
            return;
        }

        // true means CMYK and false means RGB, the same meaning the radio handlers use when they
        // write it.
        if (Const.SwitchColorTemplateMode)
        {
            //マスタ切り替えスイッチを動かさない
            SwitchEnableFlg = false;
            // The flag goes false, IsChecked is set, then the flag is restored, so the handler
            // does not reload the template data.
            rbtCmyk.IsChecked = true;
            SwitchEnableFlg = true;
            //CMYK 機画色 ～ 周長インデント
            this.setUnactive(btnSelectArray[Const.TranscKi]);
            // TranscKi is reset to unselected in both modes.
            this.setUnactive(btnSelectArray[Const.FillKi]);
            //全転写色非表示
            for (int i = Const.TranscKasa; i < Const.OVERCUT_OFFSET_INDENT_7 + 1; i++)
            {
                // The loop end is inclusive through the +1, so OVERCUT_OFFSET_INDENT_7 is hidden
                // too.
                setVisibleButton(btnSelectArray[i], false);
            }

            //パーフ、mini点線 ～ ドットブリッジオーバーカット
            for (int i = Const.PerfKasa; i < Const.DOT_BLIDGE_OVERCUT_OFFSET_INDENT + 1; i++)
            {
                // Runs after the hide loop, so any index in both ranges ends visible.
                setVisibleButton(btnSelectArray[i], true);
            }
        }
        else
        {
            //マスタ切り替えスイッチを動かさない
            SwitchEnableFlg = false;
            rbtRgb.IsChecked = true;
            SwitchEnableFlg = true;
            //RGB 転写段取(画用紙) 、転写色 ～ オーバーインデント5,6,7
            this.setUnactive(btnSelectArray[Const.TranscKami]);
            // In RGB mode TranscKami and TranscKi are unselected before the transfer buttons are
            // shown one by one.
            this.setUnactive(btnSelectArray[Const.TranscKi]);
            //for文…タブサイズ（見た目の位置）の問題で不使用
            setVisibleButton(btnSelectArray[Const.TranscKami], true);
            setVisibleButton(btnSelectArray[Const.TranscKasa], true);
            setVisibleButton(btnSelectArray[Const.TranscKi], true);
            setVisibleButton(btnSelectArray[Const.TranscGold], true);
            setVisibleButton(btnSelectArray[Const.TranscSilver], true);
            setVisibleButton(btnSelectArray[Const.TranscGold], true);
            setVisibleButton(btnSelectArray[Const.TranscMagenta], true);
            setVisibleButton(btnSelectArray[Const.TranscYellow], true);
            setVisibleButton(btnSelectArray[Const.TranscCyan], true);
            setVisibleButton(btnSelectArray[Const.TranscWhite], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_1], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_2], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_3], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_4], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_5], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_6], true);
            setVisibleButton(btnSelectArray[Const.OVERCUT_OFFSET_INDENT_7], true);

            //CMYK画用紙機械 ～ マジック検版、、、全非表示（タブサイズ非表示で効かないので仕方なく）
            for (int i = Const.PerfKasa; i < Const.OVERCUT_OFFSET_INDENT_7 + 1; i++)
            {
                // Hides PerfKasa through OVERCUT_OFFSET_INDENT_7 inclusive, after the single calls
                // above. A button shown above that falls in this range is hidden again.
                setVisibleButton(btnSelectArray[i], false);
            }

            //パーフ、mini点線 ～ ドットブリッジオーバーカット
            for (int i = Const.PerfKasa; i < Const.DOT_BLIDGE_OVERCUT_OFFSET_INDENT + 1; i++)
            {
                // Comes last, so PerfKasa through DOT_BLIDGE_OVERCUT_OFFSET_INDENT end visible
                // whatever the earlier calls did.
                setVisibleButton(btnSelectArray[i], true);
            }
        }
    }

    #region //==================================== ボタン ====================================

    //OKボタン
    void btnOk_Clicked(object sender, EventArgs e)
    {
        // Nothing is saved here. Mode and template changes already took effect in the radio
        // handlers.
        Close();
    }

    //キャンセルボタン
    void btnCancel_Clicked(object sender, EventArgs e)
    {
        // Same as OK: it only closes, and does not undo a mode change already made.
        Close();
    }
    #endregion
    /// <summary>
    /// The two steps have separate try blocks, so a navigation error is logged and the exit message
    /// is still sent.
    /// </summary>
    void Close()
    {
        // ウインドウを閉じる（親画面側で閉じられていない場合のみ）
        try
        {
            // The popup is removed only when the top modal page is a ModalNavigationPage.
            // Otherwise the page is left to the caller to close.
            if (Navigation?.ModalStack?.Count > 0 && Navigation?.ModalStack.Last() is ModalNavigationPage)
            {
                Navigation?.RemovePopupAsync(this);
            }
        }
        catch (System.Exception ex)
        {
            Logger.Warn("Close() navigation error", ex);
        }

        // メッセージングを送る
        try
        {
            // Carries this page's type, so a listener can tell which child window closed.
            WeakReferenceMessenger.Default.Send(new ChildWindowExitMessage(this.GetType()));
        }
        catch (System.Exception ex)
        {
            Logger.Warn("Close() messenger error", ex);
        }
    }
}
