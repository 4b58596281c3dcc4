/*
 * Holds the state of the condition edit screen and moves it between the preset JSON model and the
 * layout, tombo and output tab models. The Load methods fill the private JSON fields,
 * PresetComboSetJson builds the tool and condition choices, and PresetDataSetJson fills in missing
 * sections, copies every value to the screen and ends with ChangeUI. JsonSetPresetData copies the
 * screen back into _presetInfoJson and depends on the sections PresetDataSetJson created.
 * WritePresetInfoJson saves the preset, and PresetListAdd appends to the list MakeErrNameList last
 * read. Favourite rows carry a 1-based output order that is renumbered after every add, delete,
 * reorder and reload.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Translate;

namespace CutSettingTool.ViewModel
{
    /// <summary>
    /// 条件編集画面（EditPage と レイアウト・トンボ・出力タブ）のビューモデル
    /// </summary>
    public partial class EditViewModel : ObservableValidator
    {
        public bool _isNew;
        /// <summary>
        /// The name, favourite type and colour mode are read by InitializePresetData; _presetType
        /// also decides whether rows are handled by layer or by colour.
        /// </summary>
        public string _presetName = string.Empty;
        public PresetType _presetType;
        public ColorMode _colorMode;
        public string _presetID = string.Empty;

        /// <summary>
        /// The working copy of the preset; PresetDataSetJson reads from it and JsonSetPresetData
        /// writes into it.
        /// </summary>
        public PresetInfoJson _presetInfoJson = new PresetInfoJson();
        /// <summary>
        /// Stays null until LoadMachineInfoJson finds machine info.
        /// </summary>
        public MachineInfoJson? _machineInfoJson;
        /// <summary>
        /// Used to map layer IDs and names for favourite rows; it stays empty unless
        /// LoadLayerListJson read a file.
        /// </summary>
        public LayerListJson _layerListJson = new LayerListJson();
        /// <summary>
        /// Replaced only when InitializePresetData finds the colour list file; otherwise the
        /// defaults of a new ColorListJson seed the rows.
        /// </summary>
        public ColorListJson _colorListJson = new ColorListJson();
        /// <summary>
        /// Stays null unless LoadCutConditionJson found the file; OutputConditionsList then stays
        /// empty.
        /// </summary>
        public CutConditionJson? _cutConditionJson;
        /// <summary>
        /// Filled by MakeErrNameList and extended by PresetListAdd, so both methods work on the
        /// same list.
        /// </summary>
        public PresetNameListJson _presetNameListJson = new PresetNameListJson();

        [ObservableProperty]
        private bool _favoriteSettings;

        [ObservableProperty]
        private bool _enabledFavorite = true;

        [ObservableProperty]
        private string _strFavoriteSettings = string.Empty;

        /// <summary>
        /// Three flags that mirror ConditionSelectType Tool, Condition and Not; when none is set on
        /// save, the value from the file is kept.
        /// </summary>
        [ObservableProperty]
        private bool _favoriteConditionSelectTool;

        [ObservableProperty]
        private bool _favoriteConditionSelectCondition;

        [ObservableProperty]
        private bool _favoriteConditionSelectNot;

        [ObservableProperty]
        private bool _visibleToolSpecification = true;

        [ObservableProperty]
        private bool _visibleConditionNameSpecification = true;

        [ObservableProperty]
        private bool _visibleSetConditions = true;

        /// <summary>
        /// The rows of the favourites grid; the same collection is cleared and refilled, and its
        /// order is the output order.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<FavoritesSettingsList> _favoritesSettingsLists = new ObservableCollection<FavoritesSettingsList>();

        /// <summary>
        /// お気に入り行のツール選択肢（ツールタグの表示名）
        /// </summary>
        public ObservableCollection<string> ToolList { get; } = new ObservableCollection<string>();

        /// <summary>
        /// お気に入り行の出力条件選択肢（カット条件名）
        /// </summary>
        public ObservableCollection<string> OutputConditionsList { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Mirrors CutSetting.IsSetCutSetting in both directions.
        /// </summary>
        [ObservableProperty]
        private bool _cutConditionSettings;

        [ObservableProperty]
        private bool _visibleTomboTab = true;

        [ObservableProperty]
        private bool _enabledOKBtn = true;

        [ObservableProperty]
        private bool _enabledCancelBtn = true;

        [ObservableProperty]
        private LayoutTabModel _layoutTabModel = new LayoutTabModel();

        [ObservableProperty]
        private TomboTabModel _tomboTabModel = new TomboTabModel();

        [ObservableProperty]
        private OutputTabModel _outputTabModel = new OutputTabModel();

        /// <summary>
        /// 画面の長さの単位（ファイルの値は mm）
        /// </summary>
        [ObservableProperty]
        private string _unit = Common.Unit.Mm.ToStr();

        /// <summary>
        /// Command(Action) ignores the parameter the view passes, because SetOutputOrder takes
        /// none.
        /// </summary>
        public ICommand ReorderCompletedCommand { get; }

        public EditViewModel()
        {
            // 並び替え後は出力順を振り直す
            ReorderCompletedCommand = new Command(SetOutputOrder);
        }

        /// <summary>機種情報（起動時に読み込んだもの。各タブと同じ）</summary>
        public bool LoadMachineInfoJson()
        {
            // Returns false when no machine info was loaded at startup.
            _machineInfoJson = DataManager.Instance.ModoInfo;
            return _machineInfoJson != null;
        }

        /// <summary>カット条件のJSON読み込み</summary>
        public bool LoadCutConditionJson()
        {
            // A missing file returns false and keeps any earlier _cutConditionJson.
            string filePath = DataManager.Instance.InputFileList.InputFilePaths.CutCondition;
            if (!File.Exists(filePath))
            {
                return false;
            }
            _cutConditionJson = CutConditionJson.ReadFromJson(filePath);
            return true;
        }

        /// <summary>新規プリセットの初期化（カラーは初期カラー設定の色を並べる）</summary>
        public void InitializePresetData()
        {
            // Starts from an empty preset holding only name, type and colour mode; layer rows are
            // added later by PresetDataSetJsonFavorite from the layer list.
            _presetInfoJson = new PresetInfoJson();
            _presetInfoJson.Preset.PresetName = _presetName;
            _presetInfoJson.Preset.FavoriteType = _presetType;
            _presetInfoJson.Preset.ColorMode = _colorMode;

            if (_presetType == PresetType.Color)
            {
                string filePath = DataManager.Instance.InputFileList.InputFilePaths.ColorList;
                if (File.Exists(filePath))
                {
                    // Without the file, the current _colorListJson is used as it is.
                    _colorListJson = ColorListJson.ReadFromJson(filePath);
                }

                // Each colour set of the current mode becomes one row with its fill and stroke;
                // for example, three CMYK sets give three rows in the same order.
                List<ColorSet> colorSets = _colorMode == ColorMode.CMYK ? _colorListJson.CMYKcolorSet : _colorListJson.RGBcolorSet;
                for (int i = 0; i < colorSets.Count; i++)
                {
                    _presetInfoJson.Favorite.FavoriteList.Add(new PresetFavoriteList { FillColor = colorSets[i].FillColor, StrokeColor = colorSets[i].StrokeColor });
                }
            }
        }

        /// <summary>プリセット情報のJSON読み込み</summary>
        public bool LoadPresetInfoJson(string presetID)
        {
            // Looks for presetID plus ".json" in the preset folder; on false, _presetInfoJson is
            // left unchanged.
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, presetID + ".json");
            if (!File.Exists(filePath))
            {
                return false;
            }
            _presetInfoJson = PresetInfoJson.ReadFromJson(filePath);
            return true;
        }

        /// <summary>レイヤーリストのJSON読み込み</summary>
        public bool LoadLayerListJson()
        {
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "LayerList.json");
            if (!File.Exists(filePath))
            {
                return false;
            }
            // A null read becomes an empty list so later lookups need no null check.
            _layerListJson = LayerListJson.ReadFromJson(filePath) ?? new LayerListJson();
            return true;
        }

        /// <summary>ツールと出力条件の選択肢を作成</summary>
        public void PresetComboSetJson()
        {
            List<string> tagList = new List<string>();
            Utility.GetToolTagList(ref tagList);

            // ToolList holds display names in tag-list order; JsonFavoriteSetPresetData turns them
            // back into tag names with GetToolTagnameFromString.
            ToolList.Clear();
            string toolName = string.Empty;
            for (int i = 0; i < tagList.Count; i++)
            {
                Utility.GetStringFromTagname(tagList[i], ref toolName);
                ToolList.Add(toolName);
            }

            // Cleared first so repeated calls do not duplicate entries.
            OutputConditionsList.Clear();
            if (_cutConditionJson != null && _cutConditionJson.CutConditions != null)
            {
                for (int i = 0; i < _cutConditionJson.CutConditions.Count; i++)
                {
                    OutputConditionsList.Add(_cutConditionJson.CutConditions[i].Name);
                }
            }
        }

        /// <summary>プリセット情報を画面に設定</summary>
        public void PresetDataSetJson()
        {
            // 項目のないファイル（自動作成したプリセットなど）も編集できるように補う
            CutSetting cutSetting = _presetInfoJson.CutSetting;
            // ??= fills only a missing section and keeps values from the file; a new Tombo starts
            // as normal detection with MinXMinY corner and XYC edge processing.
            cutSetting.Tombo ??= new Tombo { TomboDetectionType = TomboDetectionType.kNomalTombo, TomboEdgeCornerType = EdgeCornerType.kMinXMinY, TomboEdgeProcType = EdgeProcType.kEdgeDetProcXYCType };
            cutSetting.Tiling ??= new Tiling();
            _presetInfoJson.PlotCutCondition ??= new PlotCutCondition();
            _presetInfoJson.PlotOption ??= new PlotOption();
            PlotOption plotOption = _presetInfoJson.PlotOption;
            // The sub-sections are created here because the copy below and JsonSetPresetData
            // dereference them without checks.
            plotOption.HeadMove ??= new HeadMove();
            plotOption.PlotEdge ??= new PlotEdge { PlotEdgeCornerType = EdgeCornerType.kMinXMinY, PlotEdgeProcType = EdgeProcType.kEdgeDetProcXYCType };
            plotOption.AutoCut ??= new AutoCut();
            plotOption.LongXDivitionCut ??= new LongXDivitionCut();

            // Favourites are loaded first, which also renumbers their output order.
            PresetDataSetJsonFavorite();

            CutConditionSettings = cutSetting.IsSetCutSetting;

            // レイアウト
            LayoutTabModel.WidthOffset = ToText(cutSetting.WidthOffset);
            // Numbers reach the tab as invariant-culture text, for example 1.5 becomes "1.5"
            // whatever the UI culture, matching ToValue on save.
            LayoutTabModel.HeightOffset = ToText(cutSetting.HeightOffset);
            LayoutTabModel.WidthMagnification = ToText(cutSetting.WidthMagnification);
            LayoutTabModel.HeightMagnification = ToText(cutSetting.HeightMagnification);
            LayoutTabModel.UnLockRatioCheck = cutSetting.UnLockRatioCheck;
            LayoutTabModel.WidthCopyCount = ToText(cutSetting.WidthCopyCount);
            LayoutTabModel.HeightCopyCount = ToText(cutSetting.HeightCopyCount);
            LayoutTabModel.WidthCopyMargin = ToText(cutSetting.WidthCopyMargin);
            LayoutTabModel.HeightCopyMargin = ToText(cutSetting.HeightCopyMargin);
            // Rotation is the enum's integer value and Mirror is 1 or 0; JsonSetPresetData
            // converts both back the same way.
            LayoutTabModel.Rotation = (int)cutSetting.Rotate;
            LayoutTabModel.Mirror = cutSetting.IsMirror ? 1 : 0;
            LayoutTabModel.OriginLock = cutSetting.IsOriginLock;
            LayoutTabModel.Frame = cutSetting.IsFrame;
            LayoutTabModel.WidthFrameMargin = ToText(cutSetting.WidthFrameMargin);
            LayoutTabModel.HeightFrameMargin = ToText(cutSetting.HeightFrameMargin);
            LayoutTabModel.CenterMark = cutSetting.IsCenterMark;
            LayoutTabModel.MarkSize = ToText(cutSetting.MarkSize);
            LayoutTabModel.CornerMark = cutSetting.IsCornerMark;

            // トンボ
            Tombo tombo = cutSetting.Tombo;
            TomboTabModel.TomboRecognize = tombo.IsTomboMode;
            // Each detection type sets exactly one of the three flags; a value outside them leaves
            // all three false.
            TomboTabModel.TomboNormal = tombo.TomboDetectionType == TomboDetectionType.kNomalTombo;
            TomboTabModel.TomboTeaching = tombo.TomboDetectionType == TomboDetectionType.kTeachingTombo;
            TomboTabModel.TomboLayer = tombo.TomboDetectionType == TomboDetectionType.kDesignatedLayerTombo;
            TomboTabModel.TomboLayerName = tombo.TomboLayerName;
            TomboTabModel.TomboSizeAdjust = tombo.IsTomboSizeAdjust;
            TomboTabModel.TomboIDMode = tombo.IsPatternTombo;
            // CopyMethod keeps the raw enum value alongside the three per-type flags.
            TomboTabModel.CopyMethod = (int)tombo.TomboRepeatType;
            TomboTabModel.CopyMethodMulti = tombo.TomboRepeatType == TomboRepeatType.kRollType;
            TomboTabModel.CopyMethodHazai = tombo.TomboRepeatType == TomboRepeatType.kHazaiType;
            TomboTabModel.CopyMethodFull = tombo.TomboRepeatType == TomboRepeatType.kFullArrangeType;
            // The five flags per search position act as a radio group; ToSearchPos turns them back
            // on save.
            TomboTabModel.FirstTomboSearchType1 = tombo.TomboFirstSearchPos == TomboSearchPos.kTomboSearch1;
            TomboTabModel.FirstTomboSearchType2A = tombo.TomboFirstSearchPos == TomboSearchPos.kTomboSearch2A;
            TomboTabModel.FirstTomboSearchType2B = tombo.TomboFirstSearchPos == TomboSearchPos.kTomboSearch2B;
            TomboTabModel.FirstTomboSearchType3 = tombo.TomboFirstSearchPos == TomboSearchPos.kTomboSearch3;
            TomboTabModel.FirstTomboSearchType4 = tombo.TomboFirstSearchPos == TomboSearchPos.kTomboSearch4;
            TomboTabModel.SecondTomboSearchType1 = tombo.TomboContSearchPos == TomboSearchPos.kTomboSearch1;
            TomboTabModel.SecondTomboSearchType2A = tombo.TomboContSearchPos == TomboSearchPos.kTomboSearch2A;
            TomboTabModel.SecondTomboSearchType2B = tombo.TomboContSearchPos == TomboSearchPos.kTomboSearch2B;
            TomboTabModel.SecondTomboSearchType3 = tombo.TomboContSearchPos == TomboSearchPos.kTomboSearch3;
            TomboTabModel.SecondTomboSearchType4 = tombo.TomboContSearchPos == TomboSearchPos.kTomboSearch4;
            TomboTabModel.TeachingOffset = tombo.TeachingOffset;
            TomboTabModel.IsTeachingAllFirst = tombo.IsTeachingAllFirst;

            // 出力
            OutputTabModel.Sort = plotOption.IsSort;
            // SortAll and SortEach come from the one SortType, so only one is true.
            OutputTabModel.SortAll = plotOption.SortType == SortType.kSortAll;
            OutputTabModel.SortEach = plotOption.SortType == SortType.kSortEach;
            OutputTabModel.SortChangeCutStart = plotOption.IsSortChangeCutStart;
            OutputTabModel.HeadMove = plotOption.HeadMove.IsHeadMove;
            // 座標は原点か原点以外（ファイルには 0 か 1）の2択
            OutputTabModel.HeadMoveWidthPoint = OutputTabModel.HeadMoveWidthPointList[plotOption.HeadMove.HeadMoveWidthPoint == HeadMovePoint.kHeadMoveOriginType ? 0 : 1];
            OutputTabModel.HeadMoveWidthLen = plotOption.HeadMove.HeadMoveWidthLen;
            // Index 0 or 1 picks the display string from the tab's own list, which therefore needs
            // at least two entries; on save FromStr turns it back.
            OutputTabModel.HeadMoveHeightPoint = OutputTabModel.HeadMoveHeightPointList[plotOption.HeadMove.HeadMoveHeightPoint == HeadMovePoint.kHeadMoveOriginType ? 0 : 1];
            OutputTabModel.HeadMoveHeightLen = plotOption.HeadMove.HeadMoveHeightLen;
            OutputTabModel.HeadMoveOriginUpdate = plotOption.HeadMove.IsHeadMoveOriginUpdate;
            OutputTabModel.OptimizeStart = plotOption.IsOptimizeStart;
            OutputTabModel.OptimizeCutDirect = plotOption.IsOptimizeCutDirect;
            OutputTabModel.PlotEdgeMode = plotOption.PlotEdge.IsPlotEdgeMode;
            OutputTabModel.EdgeXYCorner = plotOption.PlotEdge.PlotEdgeProcType == EdgeProcType.kEdgeDetProcXYCType;
            OutputTabModel.EdgeXCorner = plotOption.PlotEdge.PlotEdgeProcType == EdgeProcType.kEdgeDetProcXCType;
            OutputTabModel.EdgeYCorner = plotOption.PlotEdge.PlotEdgeProcType == EdgeProcType.kEdgeDetProcYCType;
            OutputTabModel.EdgeCorner = plotOption.PlotEdge.PlotEdgeProcType == EdgeProcType.kEdgeDetProcCType;
            OutputTabModel.ReverseDirect = plotOption.IsReverseDirect;
            OutputTabModel.BeforeVacuumON = plotOption.IsBeforeVacuumOn;
            OutputTabModel.AfterVacuumOFF = plotOption.IsAfterVacuumOff;
            OutputTabModel.SheetFeed = plotOption.IsSheetFeed;
            OutputTabModel.AutoCut = plotOption.AutoCut.IsAutoCut;
            OutputTabModel.AutoCutSize = plotOption.AutoCut.AutoCutSize;
            OutputTabModel.AutoCutDetailCut = plotOption.AutoCut.IsAutoCutDetailCut;
            OutputTabModel.LongXDivisionCut = plotOption.LongXDivitionCut.IsLongXDivisionCut;
            OutputTabModel.LongXDivDivisionLeng = plotOption.LongXDivitionCut.LongXDivDivisionLeng;
            OutputTabModel.LongXDivCrossCutLeng = plotOption.LongXDivitionCut.LongXDivCrossCutLeng;
            OutputTabModel.LongXDivOriginRenewal = plotOption.LongXDivitionCut.IsLongXDivOriginRenewal;
            OutputTabModel.LongXDivWidthAdder = plotOption.LongXDivitionCut.LongXDivWidthAdder;
            OutputTabModel.RepeatCreasingTool = plotOption.IsRepeatCreasingTool;
            OutputTabModel.StartEndRevision = plotOption.IsStartEndRevision;
            OutputTabModel.MicroJoint = plotOption.IsMicroJoint;
            // JointNum is cast to int for the tab and assigned back as int on save.
            OutputTabModel.JointNum = (int)plotOption.JointNum;
            OutputTabModel.JointLength = plotOption.JointLength;
            OutputTabModel.JointHight = plotOption.JointHeight;
            OutputTabModel.JointPause = plotOption.IsJointPause;

            // Runs last so enabled states follow the values just loaded.
            ChangeUI();
        }

        /// <summary>お気に入り設定を画面に設定（レイヤーは現在のレイヤーリストに合わせる）</summary>
        public void PresetDataSetJsonFavorite()
        {
            PresetFavorite favorite = _presetInfoJson.Favorite;
            FavoriteSettings = favorite.IsFavoriteSetting;
            // Exactly one flag is true for the three known selection types.
            FavoriteConditionSelectTool = favorite.FavoriteConditionSelect == ConditionSelectType.Tool;
            FavoriteConditionSelectCondition = favorite.FavoriteConditionSelect == ConditionSelectType.Condition;
            FavoriteConditionSelectNot = favorite.FavoriteConditionSelect == ConditionSelectType.Not;

            // The rows are rebuilt from scratch; layerName and toolName are buffers filled by
            // reference on each pass.
            FavoritesSettingsLists.Clear();
            string layerName = string.Empty;
            string toolName = string.Empty;
            for (int i = 0; i < favorite.FavoriteList.Count; i++)
            {
                PresetFavoriteList item = favorite.FavoriteList[i];

                // 削除されたレイヤーの行は出さない
                if (_presetType == PresetType.Layer && !PresetUtility.GetLayerNameById(item.LayerId, ref layerName, _layerListJson))
                {
                    continue;
                }

                // For colour presets layerName stays empty, because only layer presets look it up.
                FavoritesSettingsList row = new FavoritesSettingsList { Mode = _colorMode, Output = true, LayerName = layerName, OutputCondition = item.Condition };
                // row.Tool is set only when the tag lookup succeeds; otherwise it keeps its
                // default.
                if (Utility.GetStringFromTagname(item.Tool, ref toolName))
                {
                    row.Tool = toolName;
                }

                if (_presetType == PresetType.Color)
                {
                    // Both start as new items and are filled from the stored fill and stroke in
                    // the current colour mode.
                    ColorItem? paint = new ColorItem();
                    ColorItem? line = new ColorItem();
                    Utility.ConvertColorInfoToColorItem(item.FillColor, ref paint, _colorMode);
                    Utility.ConvertColorInfoToColorItem(item.StrokeColor, ref line, _colorMode);
                    row.Paint = paint!;
                    row.Line = line!;
                }

                FavoritesSettingsLists.Add(row);
            }

            // 登録のないレイヤーは後ろに追加する
            if (_presetType == PresetType.Layer)
            {
                // Layers with no row are appended with default settings; for example, layers A, B
                // and C with a saved row only for A give A, then new rows B and C.
                for (int i = 0; i < _layerListJson.LayerLists.Count; i++)
                {
                    string name = _layerListJson.LayerLists[i].LayerName;
                    if (!FavoritesSettingsLists.Any(row => row.LayerName == name))
                    {
                        FavoritesSettingsLists.Add(new FavoritesSettingsList { Mode = _colorMode, Output = true, LayerName = name });
                    }
                }
            }

            // Renumbering runs after appending, so new layer rows get the highest numbers.
            SetOutputOrder();
        }

        /// <summary>画面の設定をプリセット情報に設定</summary>
        public void JsonSetPresetData()
        {
            // Favourites are written first; the code below uses the Tombo, PlotOption and
            // sub-sections that PresetDataSetJson guaranteed.
            JsonFavoriteSetPresetData();

            CutSetting cutSetting = _presetInfoJson.CutSetting;
            cutSetting.IsSetCutSetting = CutConditionSettings;

            // レイアウト
            cutSetting.WidthOffset = ToValue(LayoutTabModel.WidthOffset);
            cutSetting.HeightOffset = ToValue(LayoutTabModel.HeightOffset);
            cutSetting.WidthMagnification = ToValue(LayoutTabModel.WidthMagnification);
            // 縦横比ロック中は高さも幅と同じ倍率
            cutSetting.HeightMagnification = ToValue(LayoutTabModel.UnLockRatioCheck ? LayoutTabModel.HeightMagnification : LayoutTabModel.WidthMagnification);
            // A locked ratio saves the width magnification as the height too, whatever the height
            // field shows.
            cutSetting.UnLockRatioCheck = LayoutTabModel.UnLockRatioCheck;
            cutSetting.WidthCopyCount = ToValue(LayoutTabModel.WidthCopyCount);
            cutSetting.HeightCopyCount = ToValue(LayoutTabModel.HeightCopyCount);
            cutSetting.WidthCopyMargin = ToValue(LayoutTabModel.WidthCopyMargin);
            cutSetting.HeightCopyMargin = ToValue(LayoutTabModel.HeightCopyMargin);
            // Casts the stored integer back to Rotate; any non-zero Mirror becomes true.
            cutSetting.Rotate = (Rotate)LayoutTabModel.Rotation;
            cutSetting.IsMirror = LayoutTabModel.Mirror != 0;
            cutSetting.IsOriginLock = LayoutTabModel.OriginLock;
            cutSetting.IsFrame = LayoutTabModel.Frame;
            cutSetting.WidthFrameMargin = ToValue(LayoutTabModel.WidthFrameMargin);
            cutSetting.HeightFrameMargin = ToValue(LayoutTabModel.HeightFrameMargin);
            cutSetting.IsCenterMark = LayoutTabModel.CenterMark;
            cutSetting.MarkSize = ToValue(LayoutTabModel.MarkSize);
            cutSetting.IsCornerMark = LayoutTabModel.CornerMark;

            // トンボ
            Tombo tombo = cutSetting.Tombo;
            tombo.IsTomboMode = TomboTabModel.TomboRecognize;
            // If none of the three detection flags is set, the type from the file is kept.
            if (TomboTabModel.TomboNormal)
            {
                tombo.TomboDetectionType = TomboDetectionType.kNomalTombo;
            }
            else if (TomboTabModel.TomboTeaching)
            {
                tombo.TomboDetectionType = TomboDetectionType.kTeachingTombo;
            }
            else if (TomboTabModel.TomboLayer)
            {
                tombo.TomboDetectionType = TomboDetectionType.kDesignatedLayerTombo;
            }
            tombo.TomboLayerName = TomboTabModel.TomboLayerName;
            tombo.IsTomboSizeAdjust = TomboTabModel.TomboSizeAdjust;
            tombo.IsPatternTombo = TomboTabModel.TomboIDMode;
            // The same rule applies here: without a checked copy method the stored repeat type
            // stays.
            if (TomboTabModel.CopyMethodMulti)
            {
                tombo.TomboRepeatType = TomboRepeatType.kRollType;
            }
            else if (TomboTabModel.CopyMethodHazai)
            {
                tombo.TomboRepeatType = TomboRepeatType.kHazaiType;
            }
            else if (TomboTabModel.CopyMethodFull)
            {
                tombo.TomboRepeatType = TomboRepeatType.kFullArrangeType;
            }
            // ToSearchPos keeps the current position when no flag is set; if several are set, the
            // first in the order 1, 2A, 2B, 3, 4 wins.
            tombo.TomboFirstSearchPos = ToSearchPos(tombo.TomboFirstSearchPos, TomboTabModel.FirstTomboSearchType1, TomboTabModel.FirstTomboSearchType2A,
                TomboTabModel.FirstTomboSearchType2B, TomboTabModel.FirstTomboSearchType3, TomboTabModel.FirstTomboSearchType4);
            tombo.TomboContSearchPos = ToSearchPos(tombo.TomboContSearchPos, TomboTabModel.SecondTomboSearchType1, TomboTabModel.SecondTomboSearchType2A,
                TomboTabModel.SecondTomboSearchType2B, TomboTabModel.SecondTomboSearchType3, TomboTabModel.SecondTomboSearchType4);
            tombo.TeachingOffset = TomboTabModel.TeachingOffset;
            tombo.IsTeachingAllFirst = TomboTabModel.IsTeachingAllFirst;

            // 出力
            PlotOption plotOption = _presetInfoJson.PlotOption!;
            plotOption.IsSort = OutputTabModel.Sort;
            // SortEach is stored whenever SortAll is off, even if SortEach is off too.
            plotOption.SortType = OutputTabModel.SortAll ? SortType.kSortAll : SortType.kSortEach;
            plotOption.IsSortChangeCutStart = OutputTabModel.SortChangeCutStart;
            plotOption.HeadMove.IsHeadMove = OutputTabModel.HeadMove;
            // FromStr turns the chosen display string back into the enum.
            plotOption.HeadMove.HeadMoveWidthPoint = HeadMovePointEnum.FromStr(OutputTabModel.HeadMoveWidthPoint);
            plotOption.HeadMove.HeadMoveWidthLen = OutputTabModel.HeadMoveWidthLen;
            plotOption.HeadMove.HeadMoveHeightPoint = HeadMovePointEnum.FromStr(OutputTabModel.HeadMoveHeightPoint);
            plotOption.HeadMove.HeadMoveHeightLen = OutputTabModel.HeadMoveHeightLen;
            plotOption.HeadMove.IsHeadMoveOriginUpdate = OutputTabModel.HeadMoveOriginUpdate;
            plotOption.IsOptimizeStart = OutputTabModel.OptimizeStart;
            plotOption.IsOptimizeCutDirect = OutputTabModel.OptimizeCutDirect;
            plotOption.PlotEdge.IsPlotEdgeMode = OutputTabModel.PlotEdgeMode;
            // Checked in XY, X, Y, corner order; with none set, the stored edge type stays.
            if (OutputTabModel.EdgeXYCorner)
            {
                plotOption.PlotEdge.PlotEdgeProcType = EdgeProcType.kEdgeDetProcXYCType;
            }
            else if (OutputTabModel.EdgeXCorner)
            {
                plotOption.PlotEdge.PlotEdgeProcType = EdgeProcType.kEdgeDetProcXCType;
            }
            else if (OutputTabModel.EdgeYCorner)
            {
                plotOption.PlotEdge.PlotEdgeProcType = EdgeProcType.kEdgeDetProcYCType;
            }
            else if (OutputTabModel.EdgeCorner)
            {
                plotOption.PlotEdge.PlotEdgeProcType = EdgeProcType.kEdgeDetProcCType;
            }
            plotOption.IsReverseDirect = OutputTabModel.ReverseDirect;
            plotOption.IsBeforeVacuumOn = OutputTabModel.BeforeVacuumON;
            plotOption.IsAfterVacuumOff = OutputTabModel.AfterVacuumOFF;
            plotOption.IsSheetFeed = OutputTabModel.SheetFeed;
            plotOption.AutoCut.IsAutoCut = OutputTabModel.AutoCut;
            plotOption.AutoCut.AutoCutSize = OutputTabModel.AutoCutSize;
            plotOption.AutoCut.IsAutoCutDetailCut = OutputTabModel.AutoCutDetailCut;
            plotOption.LongXDivitionCut.IsLongXDivisionCut = OutputTabModel.LongXDivisionCut;
            plotOption.LongXDivitionCut.LongXDivDivisionLeng = OutputTabModel.LongXDivDivisionLeng;
            plotOption.LongXDivitionCut.LongXDivCrossCutLeng = OutputTabModel.LongXDivCrossCutLeng;
            plotOption.LongXDivitionCut.IsLongXDivOriginRenewal = OutputTabModel.LongXDivOriginRenewal;
            plotOption.LongXDivitionCut.LongXDivWidthAdder = OutputTabModel.LongXDivWidthAdder;
            plotOption.IsRepeatCreasingTool = OutputTabModel.RepeatCreasingTool;
            plotOption.IsStartEndRevision = OutputTabModel.StartEndRevision;
            plotOption.IsMicroJoint = OutputTabModel.MicroJoint;
            plotOption.JointNum = OutputTabModel.JointNum;
            plotOption.JointLength = OutputTabModel.JointLength;
            plotOption.JointHeight = OutputTabModel.JointHight;
            plotOption.IsJointPause = OutputTabModel.JointPause;
        }

        /// <summary>お気に入り設定をプリセット情報に設定</summary>
        public void JsonFavoriteSetPresetData()
        {
            // Runs on its own and also as the first step of JsonSetPresetData.
            PresetFavorite favorite = _presetInfoJson.Favorite;
            favorite.IsFavoriteSetting = FavoriteSettings;
            // With none of the three flags set, the stored selection type is kept.
            if (FavoriteConditionSelectTool)
            {
                favorite.FavoriteConditionSelect = ConditionSelectType.Tool;
            }
            else if (FavoriteConditionSelectCondition)
            {
                favorite.FavoriteConditionSelect = ConditionSelectType.Condition;
            }
            else if (FavoriteConditionSelectNot)
            {
                favorite.FavoriteConditionSelect = ConditionSelectType.Not;
            }

            // A new list replaces the old one, so rows removed on screen leave the file and the
            // saved order follows the grid.
            favorite.FavoriteList = new List<PresetFavoriteList>();
            for (int i = 0; i < FavoritesSettingsLists.Count; i++)
            {
                FavoritesSettingsList row = FavoritesSettingsLists[i];
                PresetFavoriteList item = new PresetFavoriteList { LayerName = row.LayerName, Condition = row.OutputCondition };

                // ツールは表示名からタグ名（<TAG>）に戻す
                string tagName = string.Empty;
                Utility.GetToolTagnameFromString(row.Tool, ref tagName);
                item.Tool = tagName;

                // Layer rows store the layer ID found by name and no colours; colour rows store
                // converted fill and stroke and no ID.
                if (_presetType == PresetType.Layer)
                {
                    string layerID = string.Empty;
                    PresetUtility.GetLayerIDByName(row.LayerName, ref layerID, _layerListJson);
                    item.LayerId = layerID;
                }
                else
                {
                    // Both start as null and are filled by the conversion for the current colour
                    // mode.
                    ColorInfo? fillColor = null;
                    ColorInfo? strokeColor = null;
                    Utility.ConvertColorItemToColorInfo(row.Paint, ref fillColor, _colorMode);
                    Utility.ConvertColorItemToColorInfo(row.Line, ref strokeColor, _colorMode);
                    item.FillColor = fillColor;
                    item.StrokeColor = strokeColor;
                }

                favorite.FavoriteList.Add(item);
            }
        }

        /// <summary>チェックの状態に合わせて入力欄の有効・無効を切り替える</summary>
        public void ChangeUI()
        {
            // 両方向（TwoWay）でバインドした有効状態は、親の欄が無効の間 false が書き戻されるので、
            // 条件のないものも含めて全て設定し直す
            // レイアウト
            LayoutTabModel.EnabledOffset = true;
            LayoutTabModel.EnabledMagnification = true;
            // The height field can be edited only with the ratio unlocked; otherwise saving copies
            // the width value into it.
            LayoutTabModel.EnabledMagnificationY = LayoutTabModel.UnLockRatioCheck;
            LayoutTabModel.EnabledRatioCheck = true;
            LayoutTabModel.EnabledCopyCountX = true;
            LayoutTabModel.EnabledCopyCountY = true;
            LayoutTabModel.EnabledCopyMargin = true;
            LayoutTabModel.EnabledRotation = true;
            LayoutTabModel.EnabledMirror = true;
            LayoutTabModel.EnabledOriginLock = true;
            LayoutTabModel.EnabledFrame = true;
            // Frame margins follow the frame switch, and mark size follows the centre mark.
            LayoutTabModel.EnabledFrameMargin = LayoutTabModel.Frame;
            LayoutTabModel.EnabledCenterMark = true;
            LayoutTabModel.EnabledCornerMark = true;
            LayoutTabModel.EnabledMarkSize = LayoutTabModel.CenterMark;

            // トンボ
            bool tombo = TomboTabModel.TomboRecognize;
            TomboTabModel.EnabledTomboRecognize = true;
            // Every tombo control follows the recognise switch; the layer-name and teaching inputs
            // also need their detection type, for example teaching checked with recognition off
            // leaves them disabled.
            TomboTabModel.EnabledTomboNormal = tombo;
            TomboTabModel.EnabledTomboTeaching = tombo;
            TomboTabModel.EnabledTomboLayer = tombo;
            TomboTabModel.EnabledTomboLayerName = tombo && TomboTabModel.TomboLayer;
            TomboTabModel.EnabledTomboSizeAdjust = tombo;
            TomboTabModel.EnabledTomboIDMode = tombo;
            TomboTabModel.EnabledCopyMethod = tombo;
            TomboTabModel.EnabledDetectionSection = tombo;
            TomboTabModel.EnabledDetectionSection2 = tombo;
            TomboTabModel.EnabledTeachingOffset = tombo && TomboTabModel.TomboTeaching;
            TomboTabModel.EnabledIsTeachingAllFirst = tombo && TomboTabModel.TomboTeaching;
            TomboTabModel.EnabledCodePrintPos = tombo && TomboTabModel.TomboTeaching;

            // 出力
            OutputTabModel.EnabledSortAll = OutputTabModel.Sort;
            // Each sub-setting follows its own switch, so turning a switch off disables its inputs
            // but keeps their values.
            OutputTabModel.EnabledSortEach = OutputTabModel.Sort;
            OutputTabModel.EnabledSortChangeCutStart = OutputTabModel.Sort;
            OutputTabModel.EnabledHeadMoveSetting = OutputTabModel.HeadMove;
            OutputTabModel.EnabledPlotEdgeModeSetting = OutputTabModel.PlotEdgeMode;
            OutputTabModel.EnabledAutoCutSetting = OutputTabModel.AutoCut;
            OutputTabModel.EnabledLongXDivisionCutSetting = OutputTabModel.LongXDivisionCut;
            OutputTabModel.EnabledLongXDivOriginRenewalSetting = OutputTabModel.LongXDivisionCut;
            OutputTabModel.EnabledMicroJointSetting = OutputTabModel.MicroJoint;
        }

        /// <summary>トンボのレイヤー名の確認（レイヤー指定のとき名前が必要）</summary>
        public bool CheckTomboLayerName(out string msg)
        {
            msg = string.Empty;
            // Fails only when recognition is on, layer detection is chosen and the name is empty
            // or whitespace.
            if (TomboTabModel.TomboRecognize && TomboTabModel.TomboLayer && string.IsNullOrWhiteSpace(TomboTabModel.TomboLayerName))
            {
                msg = LocalizationManager.GetString("M_TomboLayerNameErr");
                return false;
            }
            return true;
        }

        /// <summary>登録済みのプリセット名リストを作成</summary>
        public bool MakeErrNameList(out List<string> errNameList)
        {
            // The file is optional; without it the list from the last read, or a new empty one, is
            // used, and the method always returns true.
            errNameList = new List<string>();

            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");
            if (File.Exists(filePath))
            {
                _presetNameListJson = PresetNameListJson.ReadFromJson(filePath);
            }

            for (int i = 0; i < _presetNameListJson.PresetLists.Count; i++)
            {
                // Only names are collected, in file order, for duplicate checks by the caller.
                errNameList.Add(_presetNameListJson.PresetLists[i].PresetName);
            }
            return true;
        }

        /// <summary>プリセットリストに追加して書き込む（MakeErrNameList で読んだリストに追加）</summary>
        public bool PresetListAdd(PresetListInfo info)
        {
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, "PresetList.json");

            // Appends to the list in memory, so the written file holds whatever MakeErrNameList
            // last read plus this entry.
            _presetNameListJson.PresetLists.Add(info);
            // The schema version and application name are stamped on every write.
            _presetNameListJson.FileVersion = Const.PRESETLIST_SCHEMA_VERSION;
            _presetNameListJson.Application = DataManager.Instance.InputFileList.Application;

            return _presetNameListJson.WriteToJson(filePath);
        }

        /// <summary>プリセット情報のJSON書き出し</summary>
        public bool WritePresetInfoJson(string presetID)
        {
            string filePath = Path.Combine(DataManager.Instance.InputFileList.PresetFolderPath, presetID + ".json");

            // Stamps the schema version and application name before writing the whole preset to
            // presetID plus ".json".
            _presetInfoJson.FileVersion = Const.PRESET_SCHEMA_VERSION;
            _presetInfoJson.Application = DataManager.Instance.InputFileList.Application;

            return _presetInfoJson.WriteToJson(filePath);
        }

        /// <summary>
        /// 同じ塗りと線の行があるか（skipIndex の行は除く。-1 は除かない）
        /// </summary>
        public bool CheckColorSetConflict(int skipIndex, View.ColorSet colorSet)
        {
            // Fill and line must both match in the current mode; for example, with skipIndex 2,
            // row 2 is ignored so an edited row does not conflict with itself.
            for (int i = 0; i < FavoritesSettingsLists.Count; i++)
            {
                if (i == skipIndex)
                {
                    continue;
                }

                if (Utility.IsSameColor(FavoritesSettingsLists[i].Paint, colorSet.Paint, _colorMode) &&
                    Utility.IsSameColor(FavoritesSettingsLists[i].Line, colorSet.Line, _colorMode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>色の行を追加</summary>
        public void AddColorFavoriteLists(View.ColorSet colorSet)
        {
            // The new row goes last and takes the next output number.
            FavoritesSettingsLists.Add(new FavoritesSettingsList { Mode = _colorMode, Output = true, Paint = colorSet.Paint, Line = colorSet.Line });
            SetOutputOrder();
        }

        /// <summary>色の行を変更</summary>
        public void EditColorFavoriteLists(int index, View.ColorSet colorSet)
        {
            // Only the colours change; the row keeps its position and output order.
            FavoritesSettingsLists[index].Paint = colorSet.Paint;
            FavoritesSettingsLists[index].Line = colorSet.Line;
        }

        /// <summary>色の行を削除</summary>
        public void DeleteColorFavoriteLists(int index)
        {
            // Later rows move up and are renumbered; for example, deleting row 2 of 4 leaves
            // orders 1, 2 and 3.
            FavoritesSettingsLists.RemoveAt(index);
            SetOutputOrder();
        }

        /// <summary>出力順（1から）を行の並びで振り直す</summary>
        private void SetOutputOrder()
        {
            for (int i = 0; i < FavoritesSettingsLists.Count; i++)
            {
                // The output order is the index plus one, so it always runs 1 to Count with no
                // gaps.
                FavoritesSettingsLists[i].OutputOrder = i + 1;
            }
        }

        /// <summary>チェックされた探索位置（なければ今の値）</summary>
        private static TomboSearchPos ToSearchPos(TomboSearchPos current, bool search1, bool search2A, bool search2B, bool search3, bool search4)
        {
            if (search1) return TomboSearchPos.kTomboSearch1;
            if (search2A) return TomboSearchPos.kTomboSearch2A;
            if (search2B) return TomboSearchPos.kTomboSearch2B;
            if (search3) return TomboSearchPos.kTomboSearch3;
            if (search4) return TomboSearchPos.kTomboSearch4;
            return current;
        }

        private static string ToText(double value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Text that is not a number, such as "abc", throws FormatException; null gives 0.
        /// </summary>
        private static double ToValue(string text) => Convert.ToDouble(text, CultureInfo.InvariantCulture);
    }
}
