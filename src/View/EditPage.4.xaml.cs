/*
 * Edits a cut-condition preset. The constructor fills the shape, tool, layer and button values,
 * gathers the small color buttons and queues a click on button 1. CheckBoxParamChanged sets
 * isChangedFlg, and Cancel asks for confirmation only when that flag is set. OK and Cancel both
 * pass tmpCondition to Job.Instance.ReflectCondition with DeleteBefore. OK also runs
 * LayerCtrl.Change, while Cancel first restores Constant.IsTransformMap. btnAddColor writes a
 * .layer file and a layer-list file for each layer that LayerCtrl groups. Close removes the popup
 * and sends no message.
 */
using CutSettingTool.Model;
using CutSettingTool.ViewModel;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using CommunityToolkit.Maui.Extensions;
using CutSettingTool.Src;

namespace CutSettingTool.View;

public partial class EditPage : ContentPage
{
    #region //============================= ローカル変数 =============================


    Button[]? btnSelectArray;//ボタン配列

    /// <summary>
    /// Condition passed back to ReflectCondition on OK, Cancel and the deleteFlg path. Cancel and
    /// the deleteFlg path clear it afterwards.
    /// </summary>
    CutCondition tmpCondition;//上書きせずに戻るときに保持しておく用

    //後から色を削除できるか
    bool deleteFlg;

    /// <summary>
    /// Set and cleared in CheckBoxParamChanged and reset after OK. It decides whether Cancel asks
    /// for confirmation.
    /// </summary>
    bool isChangedFlg;//1つでも設定を変更したらTrue、設定しなければ変更なし
    /// <summary>
    /// true until the first checkbox event, which only records a baseline.
    /// </summary>
    bool InitFlg;//初期立ち上がりを避けたい数値入力欄のフラグ
    /// <summary>
    /// ClassId of the first checkbox that raised CheckedChanged. Later events are compared against
    /// it.
    /// </summary>
    string? paramChangedId;//変更履歴の基準となるチェックボックス
    #endregion
    public EditPage(PresetEditInfo editList)
    {
        InitializeComponent();

        // 各エントリのバリデーション
        SetupEntryValidation();

        //産まれたて
        deleteFlg = false;
        isChangedFlg = false;
        // Makes the next CheckBoxParamChanged record the baseline instead of marking a change.
        InitFlg = true;

        //レイヤー設定プリセット
        _ = this.DicUpdateLoad(Const.strCutLayer, "LayerPreset");

        ButtonValue();

        ShapeValue();

        ToolValue();

        LayerValue();

        #region //ボタン配列に登録
        //左上にある色アイコンの位置（ボタンの位置）の配列で渡す
        //ボタン配列をセットする
        btnSelectArray = (this.EditViewContent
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

        #endregion

        //「背景色・線基色・大」を「色設定」の先頭に仮設定＋この時点で最上位階層になる
        this.Dispatcher.Dispatch(() => btnPlus_Clicked(btnSelectArray![1], new EventArgs()));

        // The dispatched click runs later, after this reset.
        isChangedFlg = false;
    }

    //ページ立ち上がり
    protected override async void OnAppearing()
    {
        base.OnAppearing();

        //タブ先頭を表示
        TabSelected(btnSelectArray![1]);

        // Set false in the constructor and again here. When true, the held condition is reflected
        // once and then cleared.
        if (deleteFlg)
        {
            deleteFlg = false;

            await Job.Instance.ReflectCondition(Job.Instance.DeleteBefore, tmpCondition);

            tmpCondition = default!;

        }
        //小ボタンの表示を設定
        foreach (var child in btnSelectArray!)
        {
            //押された小ボタンの登録
            child.Clicked -= btnPlus_Clicked;
            // Unsubscribing first keeps one handler per button across repeated OnAppearing calls.
            child.Clicked += btnPlus_Clicked;
            child.Resources["selectedColor"] = Color.FromRgb(38, 107, 253);
        }
    }

    #region //================================= イベント =================================

    /// <summary>
    /// 変更履歴
    /// </summary>
    void CheckBoxParamChanged(object sender, CheckedChangedEventArgs e)
    {
        // Example: the first event comes from checkbox "A", then "B" sets the flag true, and "A"
        // again sets it false. Only the latest event counts.
        if (InitFlg)
        {
            //変更履歴として[数値]を保持
            paramChangedId = ((CheckBox)sender).ClassId;

            InitFlg = false;
        }
        else
        {
            //変更履歴として[数値]を保持
            if (paramChangedId != ((CheckBox)sender).ClassId)
            {
                isChangedFlg = true;
            }
            else
            {
                isChangedFlg = false;
            }
        }

    }

    //「OK」ボタンが押された時
    //　・入力した加工条件情報を反映し確定する画面
    async void btnOK_Clicked(object sender, EventArgs e)
    {
        // Run before the layer change so LayerCtrl.Change works on the reflected condition.
        await Job.Instance.ReflectCondition(Job.Instance.DeleteBefore, tmpCondition);

        var LayerCtrl = new LayerCtrl();
        //レイヤーコントロール
        await LayerCtrl.Change();

        //設定を変更したフラグを戻す
        isChangedFlg = false;

        Close();

    }

    //「キャンセル」ボタンが押された時
    async void btnCancel_Clicked(object sender, EventArgs e)
    {
        // Without a recorded change the page closes with no prompt.
        if (isChangedFlg)
        {
            // 確認ダイアログを表示
            if (!(await ShowConfirmAsync(Const.Lang.BtnCancel, Const.Lang.MsgConfirmCancelPopup)))
            {
                return;
            }
        }

        // Restored from the held condition before it is reflected and cleared.
        Constant.IsTransformMap = tmpCondition.strVariableScale;

        await Job.Instance.ReflectCondition(Job.Instance.DeleteBefore, tmpCondition);
        //処理後はデータ初期化
        tmpCondition = null;

        Close();
    }

    protected override void OnDisappearing()
    {
        // Both shared strings are cleared whenever the page leaves, whether by OK, Cancel or other
        // navigation.
        Const.strPowwerInCut = null!;
        Const.strCutPond = null!;

        //ポップアップ用処理
        Const.ViewerFlg = true;
    }

    void btnFavoriteMenu_Clicked(object sender, EventArgs e)
    {
        TabSelected(sender as Button);

    }

    async void btnLayerListSettings_Clicked(object sender, EventArgs e)
    {
        // With no layers the user must confirm, and the layer folder is created if missing. With
        // layers the popup opens at once.
        if (Const.Layer == null || Const.Layer.Length == 0)
        {
            if (!(await ShowConfirmAsync(Const.Lang.MsgNoLayersTitle, Const.Lang.MsgNoLayers, Const.Lang.BtnYes, Const.Lang.btnAgain)))
            {
                return;
            }
            //フォルダがなければ自動で作成する
            string dir = Path.Combine(Const.strDefaultSetDir, Const.strLayerDir);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        await Navigation.ShowPopupAsync(new SetColorLayersWindow());
    }

    async void btnAddColor_Clicked(object sender, EventArgs e)
    {
        // Declining ends the handler before any file is written.
        if (!(await ShowConfirmAsync(Const.Lang.MsgCreateCustomLayer, Const.Lang.MsgCreateCustomLayerQuestion, Const.Lang.BtnYes, Const.Lang.btnAgain)))
        {
            return;
        }

        string strExtend = $".{Const.LayerExtendName}"; //拡張子：.layer
        var sb = new StringBuilder();

        //選択した色の画像を配列にして登録
        var LayerCtrl = new LayerCtrl();
        // Result is keyed by layer name, and each key maps to the color names that belong to it.
        var GroupColor = await LayerCtrl.LayerDataCreate(GetType());

        //選択した色を同じレイヤーにしてファイルを作成
        var includeLayreList = GroupColor.Select(x => x.Key).Distinct().Reverse();
        string path = Case.Job.CurrentPreset.IniLayerPresetPath;

        foreach (string item in includeLayreList)
        {
            // Inside the loop. CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(path);

            string itemPath = Path.Combine(path, $"{item}{strExtend}");

            //ない場合だけ作る、既にあるレイヤーファイルを編集するとき、誤って色を上書きしないように
            if (!File.Exists(itemPath))
            {
                // A new .layer file starts empty and gets content only in the ':' case below.
                FileStream fs = File.Create(itemPath);
                fs.Close();

                string convertAfter;
                //正規表現チェック ：で始まったら、「 | 」がついている＝表示
                //（先頭が (^ )＝最初だけ | )
                Regex reg1 = new(@"^:");

                //＃転写段取名を表示
                //※_始りで書いたレイヤーはメソッド内で非表示になります。
                convertAfter = reg1.Replace(item, "|");
                // The pattern is anchored with ^, so there is at most one match. Count 1 means the
                // name starts with ':'. For example ":Red" is written as "|Red". Other names leave
                // the file empty.
                var matches = reg1.Matches(item);

                //先頭が＃か：なら更新
                if (matches.Count == 1)
                {
                    using var writer1 = new StreamWriter(itemPath, false, Encoding.UTF8);

                    writer1.Write(convertAfter);

                    writer1.Close();
                }
            }

            //レイヤーリストを記述する（ **色を消したら、作成ページにあるレイヤーリストから色も削除**）

            sb.Clear();

            sb.Append(item);

            // Example: layer "L1" with colors "C1" and "C2" gives the text "L1\C1\C2".
            foreach (string item2 in GroupColor[item])
            {
                sb.Append($@"\{item2}");

            }

            // Unlike the .layer file, the list file is overwritten on every run.
            using var writer2 = new StreamWriter(Path.Combine(path, $"{item}{Const.LayerPathName}"), false, Encoding.UTF8);

            writer2.Write(sb.ToString());

            writer2.Close();
        }

        // Shown once after all layers are written.
        await Navigation.ShowPopupAsync(new PopUpOkWindow(Const.Lang.PopupCreateCustomLayer, Color.FromRgb(248, 189, 62)));

    }
    #endregion

    /// <summary>
    /// Only removes the popup. It does not send ChildWindowExitMessage.
    /// </summary>
    void Close()
    {
        // ウインドウを閉じる（親画面側で閉じられていない場合のみ）
        try
        {
            // The same ModalNavigationPage check as on the other page. Errors are logged and not
            // rethrown.
            if (Navigation?.ModalStack?.Count > 0 && Navigation?.ModalStack.Last() is ModalNavigationPage)
            {
                Navigation?.RemovePopupAsync(this);
            }
        }
        catch (System.Exception ex)
        {
            Logger.Warn("Close() navigation error", ex);
        }
    }
}
