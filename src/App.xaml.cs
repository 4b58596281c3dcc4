/*
 * Starts the app: the constructor logs the start, fixes the light theme and adds debugger breaks
 * for unhandled exceptions. It then reads command-line options into DataManager's ArgumentData.
 * When a data file path was given, it loads the input-file-list JSON into the shared DataManager
 * and sets the UI culture from its Language before showing AppShell. CreateWindow sizes the window
 * from Const.
 */
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Data;

namespace CutSettingTool;


public partial class App : Application
{
    /// <summary>
    /// 初期サイズ変更
    /// </summary>
    /// <param name="activationState"></param>
    /// <returns></returns>
    protected override Window CreateWindow(IActivationState? activationState)
    {
        Window window = base.CreateWindow(activationState);
        window.Width = Const.SIZE_MAIN_PAGE_W;
        window.Height = Const.SIZE_MAIN_PAGE_H;
        // Copies from Width/Height, so the size is set in one place (Const) and all limits follow.
        window.MinimumWidth = window.Width;
        window.MinimumHeight = window.Height;
        // Setting the maximum equal to the minimum leaves the user no room to resize the window.
        window.MaximumWidth = window.Width;
        window.MaximumHeight = window.Height;

        return window;
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public App()
    {
        LogOut.Instance.LogInfo("==============START===============");

        InitializeComponent();

        // 外観設定を固定
        Application.Current.UserAppTheme = AppTheme.Light;

        //例外検出を検出した時の処理
        AppDomain.CurrentDomain.UnhandledException += (s, e) =>
        {
            // With no debugger attached, neither handler does anything, so the exception goes on
            // to the runtime's default handling.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();//ブレークポイントを張る
            }
        };

        //捕捉されなかったタスク内の例外が検出したときの処理
        System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) =>
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();//ブレークポイントを張る
            }
        };

        //プロパティデータ初期化
        DataManager dm = DataManager.Instance;

        // 引数解析
        ArgAnalysis();
        // With no file path argument, the constructor returns here, before the culture is set and
        // before AppShell is assigned to MainPage.
        if (dm.ArgumentData.DataFilePath == string.Empty)
        {
            LogOut.Instance.LogInfo("noDataFilePath");
            return;
        }

        // Convert入力ファイルリストのjsonをロード
        if (!LoadInputFileListJson(dm.ArgumentData.DataFilePath))
        {
            LogOut.Instance.LogInfo("Failed to load InputJson file.");
        }
        else
        {
            // Only the exact value "JP" selects Japanese, and any other value falls back to
            // English. A failed load skips both branches and leaves the culture as it is here.
            if (dm.InputFileList.Language == "JP")
            {
                Translate.LocalizationManager.SetCulture(Translate.LocalizationManager.Language.Jpn);
            }
            else
            {
                Translate.LocalizationManager.SetCulture(Translate.LocalizationManager.Language.Eng);
            }
        }

        // メインページを表示
        LogOut.Instance.LogInfo("=== MainPageStart ===");
        MainPage = new AppShell();
    }

    /// <summary>
    /// 引数を解析
    /// </summary>
    private void ArgAnalysis()
    {
        string[] args = Environment.GetCommandLineArgs();

        LogOut.Instance.LogInfo("Args:" + string.Join(" ", args));

        if (args.Length <= 1)
        {
            return;
        }

        // Index 0 is the executable path, so scanning starts at 1. Each recognised flag takes the
        // next argument as its value, and i++ skips that value. A flag in the last position has no
        // value and is ignored, unknown tokens are passed over, and a repeated flag keeps its last
        // value. Example: [exe, ARG_PARAM_FILE_PATH, "a.json"] sets DataFilePath at i=1, i becomes
        // 2, and the loop ends at 3.
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i] == Const.ARG_PARAM_APP_MODE)
            {
                if (args.Length > i + 1)
                {
                    DataManager.Instance.ArgumentData.AppMode = Utility.GetAppMode(args[i + 1]);
                    i++;
                }
            }
            else if (args[i] == Const.ARG_PARAM_CUT_KEY)
            {
                if (args.Length > i + 1)
                {
                    DataManager.Instance.ArgumentData.CutConditionKey = Utility.GetCutConditionKey(args[i + 1]);
                    i++;
                }
            }
            else if (args[i] == Const.ARG_PARAM_FILE_PATH)
            {
                if (args.Length > i + 1)
                {
                    DataManager.Instance.ArgumentData.DataFilePath = args[i + 1];
                    i++;
                }
            }
        }
    }

    /// <summary>
    /// 入力ファイルリストの設定データ読込み
    /// </summary>
    /// <param name="filePath">jsonファイルパス</param>
    /// <returns>成功/失敗</returns>
    private bool LoadInputFileListJson(string filePath)
    {
        InputFileListJson? fileList = null;

        // 入力ファイルリストの存在確認
        if (!File.Exists(filePath))
        {
            return false;
        }

        // 入力ファイルリストの読み込み
        fileList = InputFileListJson.ReadFromJson(filePath);

        // Returns false without touching DataManager when the file is missing or ReadFromJson
        // yields null. The stored InputFileList is replaced only on success.
        if (fileList == null)
        {
            return false;
        }
        DataManager.Instance.InputFileList = fileList;
        return true;
    }
}
