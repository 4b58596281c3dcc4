using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using CutSettingTool.Data;
using CutSettingTool.Translate;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// 出力データのPartialクラス
    /// </summary>
    public partial class OutputTabModel:ObservableValidator
    {
        /// <summary>
        /// ソート
        /// </summary>
        [ObservableProperty]
        private bool _sort;

        /// <summary>
        /// ソート対象：全選択
        /// </summary>
        [ObservableProperty]
        private bool _sortAll=true;

        /// <summary>
        /// ソート対象：個別
        /// </summary>
        [ObservableProperty]
        private bool _sortEach;

        /// <summary>
        /// ソート対象：切断始点変更
        /// </summary>
        [ObservableProperty]
        private bool _sortChangeCutStart;

        /// <summary>
        /// ヘッド退避
        /// </summary>
        [ObservableProperty]
        private bool _headMove;

        /// <summary>
        /// ヘッド退避：幅方向位置座標
        /// </summary>
        [ObservableProperty]
        private string _headMoveWidthPoint = string.Empty;

        /// <summary>
        /// ヘッド退避：幅方向位置移動量
        /// </summary>
        [ObservableProperty]
        private double _headMoveWidthLen = 10;

        /// <summary>
        /// ヘッド退避：高さ方向座標
        /// </summary>
        [ObservableProperty]
        private string _headMoveHeightPoint = string.Empty;

        /// <summary>
        /// ヘッド退避：高さ方向位置移動量
        /// </summary>
        [ObservableProperty]
        private double _headMoveHeightLen = 10;

        /// <summary>
        /// ヘッド退避：原点を更新する
        /// </summary>
        [ObservableProperty]
        private bool _headMoveOriginUpdate;

        /// <summary>
        /// 切断始点を断裁開始にする
        /// </summary>
        [ObservableProperty]
        private bool _optimizeStart;

        /// <summary>
        /// 切断方向を左右上下で調整する。
        /// </summary>
        [ObservableProperty]
        private bool _optimizeCutDirect;

        /// <summary>
        /// プロットエッジ
        /// </summary>
        [ObservableProperty]
        private bool _plotEdgeMode;

        /// <summary>
        /// プロットエッジ:四辺付け
        /// </summary>
        [ObservableProperty]
        private string _plotEdgeCornerType = string.Empty;

        /// <summary>
        /// プロットエッジ四辺付け選択肢リスト
        /// </summary>
        public ObservableCollection<string> PlotEdgeCornerTypeList { get; set; } = [];

        /// <summary>
        /// プロットエッジ：XY四辺付け
        /// </summary>
        [ObservableProperty]
        private bool _edgeXYCorner;

        /// <summary>
        /// プロットエッジ：X四辺付け
        /// </summary>
        [ObservableProperty]
        private bool _edgeXCorner;

        /// <summary>
        /// プロットエッジ：Y四辺付け
        /// </summary>
        [ObservableProperty]
        private bool _edgeYCorner;

        /// <summary>
        /// プロットエッジ：四隅付け
        /// </summary>
        [ObservableProperty]
        private bool _edgeCorner;

        /// <summary>
        /// 逆送
        /// </summary>
        [ObservableProperty]
        private bool _reverseDirect;

        /// <summary>
        /// 真空ON始め
        /// </summary>
        [ObservableProperty]
        private bool _beforeVacuumON;

        /// <summary>
        /// 真空OFF終り
        /// </summary>
        [ObservableProperty]
        private bool _afterVacuumOFF;

        /// <summary>
        /// シート送り
        /// </summary>
        [ObservableProperty]
        private bool _sheetFeed;

        /// <summary>
        /// 自動カス取り
        /// </summary>
        [ObservableProperty]
        private bool _autoCut;

        /// <summary>
        /// 自動カス取り：個別カットサイズ指定
        /// </summary>
        [ObservableProperty]
        private double _autoCutSize;

        /// <summary>
        /// 自動カス取り：個別カットを行う
        /// </summary>
        [ObservableProperty]
        private bool _autoCutDetailCut;

        /// <summary>
        /// 長尺X分割
        /// </summary>
        [ObservableProperty]
        private bool _longXDivisionCut;

        /// <summary>
        /// 長尺X分割:分割する長さ
        /// </summary>
        [ObservableProperty]
        private double _longXDivDivisionLeng;

        /// <summary>
        /// 長尺X分割:並行切断の長さ
        /// </summary>
        [ObservableProperty]
        private double _longXDivCrossCutLeng;

        /// <summary>
        /// 長尺X分割:原点を更新する
        /// </summary>
        [ObservableProperty]
        private bool _longXDivOriginRenewal;

        /// <summary>
        /// 長尺X分割:下辺の幅調整値
        /// </summary>
        [ObservableProperty]
        private double _longXDivWidthAdder;

        /// <summary>
        /// 長尺X分割:のりしろ型オリコン
        /// </summary>
        [ObservableProperty]
        private bool _repeatCreasingTool;

        /// <summary>
        /// 頭足切削
        /// </summary>
        [ObservableProperty]
        private bool _startEndRevision;

        /// <summary>
        /// マイクロジョイント
        /// </summary>
        [ObservableProperty]
        private bool _microJoint;

        /// <summary>
        /// マイクロジョイント：ジョイント数
        /// </summary>
        [ObservableProperty]
        private int _jointNum;

        /// <summary>
        /// マイクロジョイント：ジョイントサイズ
        /// </summary>
        [ObservableProperty]
        private double _jointLength;

        /// <summary>
        /// マイクロジョイント：ジョイント寸法
        /// </summary>
        [ObservableProperty]
        private double _jointHight;

        /// <summary>
        /// マイクロジョイント：入り端
        /// </summary>
        [ObservableProperty]
        private bool _jointPause;

        /// <summary>
        /// ヘッド退避位置座標調整リスト
        /// </summary>
        public ObservableCollection<string> HeadMoveWidthPointList { get; set; } = [];

        /// <summary>
        /// ヘッド退避位置座標調整リスト
        /// </summary>
        public ObservableCollection<string> HeadMoveHeightPointList { get; set; } = [];

        /// <summary>
        /// 切断表示をソート設定に合わせる
        /// </summary>
        [ObservableProperty]
        private bool _visibleSort = true;

        /// <summary>
        /// ヘッド退避を表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleHeadMove = true;

        /// <summary>
        /// ヘッド退避 ヘッド退避後に原点更新する設定ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleHeadMoveOriginUpdate = true;

        /// <summary>
        /// 切断始点を断裁開始にする　ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleOptimizeStart = true;

        /// <summary>
        /// 切断方向を左右上下で調整する　ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleOptimizeCutDirect = true;

        /// <summary>
        /// プロットエッジを表示
        /// </summary>
        [ObservableProperty]
        private bool _visiblePlotEdge = true;

        /// <summary>
        /// 繰り返しヘッドを実行する ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleRepeatCreasingTool = true;

        /// <summary>
        /// オサエ外側の切断/罫線を行う　 ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleReverseDirect = true;

        /// <summary>
        /// 真空ON始め ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleBeforeVacuumON = true;

        /// <summary>
        /// 真空OFF終わり ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleAfterVacuumOFF = true;

        /// <summary>
        /// シート送り　ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleSheetFeed = true;

        /// <summary>
        /// 自動カス取りを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleAutoCut = true;

        /// <summary>
        /// 自動カス取り:個別カットサイズ指定 エリア/テキスト/単位を表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleAutoCutDetailCut = true;

        /// <summary>
        /// 長尺X分割を表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleLongXDivitionCut = true;

        /// <summary>
        /// 頭足切削ボタンを表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleStartEndRevision = true;


        /// <summary>
        /// マイクロジョイント枠を表示
        /// </summary>
        [ObservableProperty]
        private bool _visibleMicroJoint = true;

        /// <summary>
        /// ソートセット権限
        /// </summary>
        [ObservableProperty]
        private bool _enabledSort = true;

        /// <summary>
        /// ソート：全選択権限
        /// </summary>
        [ObservableProperty]
        private bool _enabledSortAll = true;

        /// <summary>
        /// ソート：個別権限
        /// </summary>
        [ObservableProperty]
        private bool _enabledSortEach = true;

        /// <summary>
        /// ソート：切断始点変更
        /// </summary>
        [ObservableProperty]
        private bool _enabledSortChangeCutStart = true;

        /// <summary>
        /// ヘッド退避
        /// </summary>
        [ObservableProperty]
        private bool _enabledHeadMove = true;

        /// <summary>
        /// ヘッド退避設定権限
        /// </summary>
        [ObservableProperty]
        private bool _enabledHeadMoveSetting = true;

        /// <summary>
        /// 切断始点を断裁開始にする
        /// </summary>
        [ObservableProperty]
        private bool _enabledOptimizeStart = true;

        /// <summary>
        /// 切断方向を左右上下で調整する。
        /// </summary>
        [ObservableProperty]
        private bool _enabledOptimizeCutDirect = true;

        /// <summary>
        /// プロットエッジ
        /// </summary>
        [ObservableProperty]
        private bool _enabledPlotEdgeMode = true;

        /// <summary>
        /// プロットエッジ設定権限
        /// </summary>
        [ObservableProperty]
        private bool _enabledPlotEdgeModeSetting = true;

        /// <summary>
        /// 逆送
        /// </summary>
        [ObservableProperty]
        private bool _enabledReverseDirect = true;

        /// <summary>
        /// 真空ON始め
        /// </summary>
        [ObservableProperty]
        private bool _enabledBeforeVacuumON = true;

        /// <summary>
        /// 真空OFF終わり
        /// </summary>
        [ObservableProperty]
        private bool _enabledAfterVacuumOFF = true;

        /// <summary>
        /// シート送り
        /// </summary>
        [ObservableProperty]
        private bool _enabledSheetFeed = true;

        /// <summary>
        /// 自動カス取り
        /// </summary>
        [ObservableProperty]
        private bool _enabledAutoCut = true;

        /// <summary>
        /// 自動カス取り設定
        /// </summary>
        [ObservableProperty]
        private bool _enabledAutoCutSetting = true;

        /// <summary>
        /// 長尺X分割
        /// </summary>
        [ObservableProperty]
        private bool _enabledLongXDivisionCut = true;

        /// <summary>
        /// 長尺X分割設定
        /// </summary>
        [ObservableProperty]
        private bool _enabledLongXDivisionCutSetting = true;

        /// <summary>
        /// 長尺X分割:原点を更新する
        /// </summary>
        [ObservableProperty]
        private bool _enabledLongXDivOriginRenewalSetting = true;

        /// <summary>
        /// 繰返しクリングツール
        /// </summary>
        [ObservableProperty]
        private bool _enabledRepeatCreasingTool = true;

        /// <summary>
        /// 頭足切削
        /// </summary>
        [ObservableProperty]
        private bool _enabledStartEndRevision = true;

        /// <summary>
        /// マイクロジョイント
        /// </summary>
        [ObservableProperty]
        private bool _enabledMicroJoint = true;

        /// <summary>
        /// マイクロジョイント
        /// </summary>
        [ObservableProperty]
        private bool _enabledMicroJointSetting = true;

        /// <summary>
        /// 出力タブコンストラクタ
        /// </summary>
        public OutputTabModel()
        {
            // Both head-retreat lists start with the same origin entry, followed by an
            // axis-specific maximum entry, width first and height second. Bindings that rely on
            // the item order would shift if entries were inserted before these.
            HeadMoveWidthPointList.Add(LocalizationManager.GetString("HeadMoveOriginType"));
            HeadMoveWidthPointList.Add(LocalizationManager.GetString("HeadMoveMaxTypeW"));
            HeadMoveHeightPointList.Add(LocalizationManager.GetString("HeadMoveOriginType"));
            HeadMoveHeightPointList.Add(LocalizationManager.GetString("HeadMoveMaxTypeH"));
            // The plot-edge corner list holds a single choice here. PlotEdgeCornerType is set to
            // the same localized string, so the two must stay in step if the key changes.
            PlotEdgeCornerTypeList.Add(LocalizationManager.GetString("EdgeDetRBType"));
            // Assigns the backing field directly, so no PropertyChanged is raised for
            // PlotEdgeCornerType during construction. The value matches the only entry just added
            // to PlotEdgeCornerTypeList, which lets a bound picker show a valid selection at
            // start.
            _plotEdgeCornerType = LocalizationManager.GetString("EdgeDetRBType");

            // ModoInfo may be null before a machine model is loaded. Each of the three sections is
            // read with a null-conditional, and its block is skipped when it is null. Any Visible
            // flag left untouched keeps its default of true, so every option is shown when no
            // model data is available.
            var output = DataManager.Instance.ModoInfo?.OutputOption;
            var attr = DataManager.Instance.ModoInfo?.Attribute;
            var function = DataManager.Instance.ModoInfo?.FunctionInfo;

            // Visibility is decided once, at construction. Loading a different model afterwards
            // does not update these flags unless something else sets them.
            if (output!=null)
            {
                VisibleSort = output.Sort;
                VisibleHeadMove = output.HeadWithdrawal;
                // The origin-update button depends on its parent feature. It is shown only when
                // head retreat is supported and the model allows origin renewal. For example,
                // HeadWithdrawal true with OriginRenewal false hides the button while the
                // head-retreat group stays visible.
                VisibleHeadMoveOriginUpdate = output.HeadWithdrawal && output.OriginRenewal;
                VisibleOptimizeStart = output.CutStartPosition;
                VisibleOptimizeCutDirect = output.CutDirection;
                VisibleRepeatCreasingTool = output.RepeatCreasingTool;
                // The reverse-direction option is driven by the model's UseOutside flag, not by a
                // flag of the same name.
                VisibleReverseDirect = output.UseOutside;
                VisibleBeforeVacuumON = output.BeforeVacuumOn;
                VisibleAfterVacuumOFF = output.AfterVacuumOff;
                VisibleSheetFeed = output.SheetFeed;
                VisibleAutoCut = output.AutoCut;
                // Like the origin-update button, the detail-cut size area is gated by its parent.
                // It appears only when automatic waste removal is supported and DetailCut is also
                // true.
                VisibleAutoCutDetailCut = output.AutoCut && output.DetailCut;
                // Only visibility is set from the model here. The Enabled flags all keep their
                // default of true no matter what model is loaded.
                VisibleLongXDivitionCut = output.LongXDivisionCut;
            }

            // The attribute section can be present or absent independently of the output section.
            // When it is null, the start/end revision button and the micro-joint frame stay
            // visible by default.
            if (attr!=null)
            {
                // Start/end revision and the micro-joint frame are shown together, both driven by
                // the single Milling attribute. Changing one of these lines without the other
                // breaks that pairing.
                VisibleStartEndRevision = attr.Milling;
                VisibleMicroJoint = attr.Milling;
            }

            // Plot-edge visibility comes from the function info section rather than the output
            // section. It is therefore unaffected by a null OutputOption and depends only on
            // FunctionInfo being present.
            if (function!=null)
            {
                VisiblePlotEdge = function.EdgeMode;
            }
        }
    }
}
