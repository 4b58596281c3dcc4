namespace CutSettingTool.Common 
{

    /// <summary>
    /// DeviceAppアプリモード
    /// </summary>
    public enum AppMode
    {
        /// <summary>
        /// GetAppMode matches these names while ignoring case, and falls back to fc.
        /// </summary>
        Ost,

        fc,
    }

    /// <summary>
    /// 注意項目
    /// </summary>
    public enum CautionType
    {
        /// <summary>
        /// 無し
        /// </summary>
        None = 0,
        /// <summary>
        /// カラー混在ありメッセージ
        /// </summary>
        ColorModeMix 
    }

    /// <summary>
    /// カラーモード
    /// </summary>
    public enum ColorMode
    {
        /// <summary>
        /// CMYK
        /// </summary>
        CMYK = 0,

        /// <summary>
        /// RGB
        /// </summary>
        RGB
    }

    /// <summary>
    /// カット条件選択区分
    /// </summary>
    public enum ConditionSelectType
    {
        /// <summary>
        /// 選択なし
        /// </summary>
        Not = 0,
        /// <summary>
        /// カット条件
        /// </summary>
        Condition,
        /// <summary>
        /// 工具
        /// </summary>
        Tool
    };

    /// <summary>
    /// カット条件キー
    /// </summary>
    public enum CutConditionKey
    {
        /// <summary>
        /// ステーション番号
        /// </summary>
        SC = 0,
        /// <summary>
        /// レイヤー名
        /// </summary>
        L,
        /// <summary>
        /// カラー情報(カラー値/名前)
        /// </summary>
        C
    };

    /// <summary>
    /// カット条件の設定方法
    /// </summary>
    public enum CutConditionSetType
    {
        /// <summary>
        /// 出力条件フォルダから取得して設定
        /// </summary>
        kPlotterCondition = 0,
        /// <summary>
        /// 名称選択で指定した条件で設定（工具も含む）
        /// </summary>
        kNameSelectCondition = 1,
        /// <summary>
        /// ユーザー指定の条件で設定
        /// </summary>
        kCustomCondition = 2
    }

    /// <summary>
    /// データ編集の起動区分
    /// </summary>
    public enum DefoStartMode
    {
        /// <summary>
        /// デザインデータから起動
        /// </summary>
        Design = 0,
        /// <summary>
        /// お気に入りから起動
        /// </summary>
        Favorite,
    }

    /// <summary>
    /// エッジ検出コーナータイプ
    /// </summary>
    public enum EdgeCornerType
    {
        /// <summary>
        /// 左下隅
        /// </summary>
        kMinXMinY = 0x01,
        /// <summary>
        /// 左上隅
        /// </summary>
        kMinXMaxY = 0x02,
        /// <summary>
        /// 右下隅
        /// </summary>
        kMaxXMinY = 0x03,
        /// <summary>
        /// 右上隅
        /// </summary>
        kMaxXMaxY = 0x04
    }

    /// <summary>
    /// エッジ検出処理タイプ
    /// </summary>
    public enum EdgeProcType
    {
        /// <summary>
        /// XYC
        /// </summary>
        kEdgeDetProcXYCType = 0x01,
        /// <summary>
        /// XC
        /// </summary>
        kEdgeDetProcXCType = 0x02,
        /// <summary>
        /// YC
        /// </summary>
        kEdgeDetProcYCType = 0x03,
        /// <summary>
        /// C
        /// </summary>
        kEdgeDetProcCType = 0x04
    }

    /// <summary>
    /// カット原点指定方法
    /// </summary>
    public enum HeadMovePoint
    {
        /// <summary>
        /// 後方左隅
        /// </summary>
        kHeadMoveOriginType = 0x00,
        /// <summary>
        /// 後方右隅
        /// </summary>
        kHeadMoveMaxTypeW = 0x01,
        /// <summary>
        /// 前方右隅
        /// </summary>
        kHeadMoveMaxTypeH = 0x02
    }

    /// <summary>
    /// ID-CUT出力フォーマット
    /// </summary>
    public enum IdCutOutputFormat
    {
        /// <summary>
        /// EPS
        /// </summary>
        kOutputEPS = 0x00,
        /// <summary>
        /// PDF
        /// </summary>
        kOutputPDF = 0x01
    }

    /// <summary>
    /// モデルタイプ
    /// </summary>
    public enum ModelType
    {
        /// <summary>
        /// Values are fixed in hex. Keep them unchanged, because they may be stored or exchanged as
        /// numbers.
        /// </summary>
        kCGType = 0x00,
        kCFType = 0x01,
        kCF3Type = 0x02,
        kCF3MType = 0x03,
        kCJVType = 0x04,
        kCG2Type = 0x05,
        kCGPCType = 0x06,
        kCFLType = 0x07,
        kUCJVType = 0x08,
        /// <summary>
        /// MK2
        /// </summary>
        kCJVMK2Type = 0x09,
        /// <summary>
        /// CF22
        /// </summary>
        kCF22Type = 0x0A,
        kLATRType = 0x0B,
        kLAGRType = 0x0C,
        kDCFType = 0x0D,
        kCGARType = 0x0E,
        kCFXMType = 0x0F,
        kCFXType = 0x10,
        /// <summary>
        /// A pseudo-model for favourites, kept in the same numbering.
        /// </summary>
        kFavoriteType = 0x11,
        /// <summary>
        /// Perf Cut
        /// </summary>
        kPerfCutType = 0x12
    }

    /// <summary>
    /// ヘッド移動先
    /// </summary>
    public enum Move
    {
        /// <summary>
        /// Space
        /// </summary>
        kNoMove = 0,
        /// <summary>
        /// ⬋
        /// </summary>
        kLeftBottom,
        /// <summary>
        /// ↓
        /// </summary>
        kCenterBottom,
        /// <summary>
        /// ⬊
        /// </summary>
        kRightBottom,
        ///<summary>
        ///←
        ///</summary>
        kLeftCenter,
        /// <summary>
        /// ●
        /// </summary>
        kCenter,
        /// <summary>
        /// →
        /// </summary>
        kRightCenter,
        /// <summary>
        /// ⬉ 
        /// </summary>
        kLeftTop,
        /// <summary>
        /// ↑
        /// </summary>
        kCenterTop,
        /// <summary>
        /// ⬈
        /// </summary>
        kRightTop
    }

    /// <summary>
    /// カット条件の出力表示条件の項目
    /// </summary>
    public enum OutputConditionItem
    {
        /// <summary>
        /// ステーション
        /// </summary>
        Station = 0,
        /// <summary>
        /// 工具
        /// </summary>
        Tool,
        /// <summary>
        /// 加工厚み
        /// </summary>
        WorkThickness,
        /// <summary>
        /// 速度
        /// </summary>
        Speed,
        /// <summary>
        /// Z位置
        /// </summary>
        ZPos,
        /// <summary>
        /// 押圧レベル
        /// </summary>
        Pressure,
        /// <summary>
        /// 段ボール目方向押圧
        /// </summary>
        FluteDirection,
        /// <summary>
        /// 段ボール目方向Z位置
        /// </summary>
        FluteDirection_ZPos,
        /// <summary>
        /// 段ボール目方向押圧レベル
        /// </summary>
        FluteDirection_Pressure,
        /// <summary>
        /// 角度
        /// </summary>
        FluteDirection_Angle,
        /// <summary>
        /// ミシン目線
        /// </summary>
        PerforatedCut,
        /// <summary>
        /// ミシン目線タイプ
        /// </summary>
        PerforatedCut_LineType,
        /// <summary>
        /// A長
        /// </summary>
        PerforatedCut_A,
        /// <summary>
        /// B長
        /// </summary>
        PerforatedCut_B,
        /// <summary>
        /// ピッチ
        /// </summary>
        PerforatedCut_C,
        /// <summary>
        /// V字カット線
        /// </summary>
        VCut,
        /// <summary>
        /// V字カット線タイプ
        /// </summary>
        VCut_Method,
        /// <summary>
        /// Z位置残し
        /// </summary>
        VCut_Zammount,
        /// <summary>
        /// 折り代
        /// </summary>
        VCut_FoldWidth,
        /// <summary>
        /// 角度制御Vカット
        /// </summary>
        ThetaCorrection,
        /// <summary>
        /// Rが5以下
        /// </summary>
        ThetaCorrection_R5VCut,
        /// <summary>
        /// R5～10
        /// </summary>
        ThetaCorrection_R5to10,
        /// <summary>
        /// R10～15
        /// </summary>
        ThetaCorrection_R10to15,
        /// <summary>
        /// R15～20
        /// </summary>
        ThetaCorrection_R15to20,
        /// <summary>
        /// R20~50
        /// </summary>
        ThetaCorrection_R20to50,
        /// <summary>
        /// R50~100
        /// </summary>
        ThetaCorrection_R50to100,
        /// <summary>
        /// R100以上
        /// </summary>
        ThetaCorrection_R100Over,
        /// <summary>
        /// 直線自動分割
        /// </summary>
        LineAutoCut,
        /// <summary>
        /// 分割方法
        /// </summary>
        LineAutoCut_Method,
        /// <summary>
        /// 直線の最小長
        /// </summary>
        LineAutoCut_MinLineLen,
        /// <summary>
        /// 直線の最小角度
        /// </summary>
        LineAutoCut_MinLineAng,
        /// <summary>
        /// カット起点
        /// </summary>
        LineAutoCut_SplitPoint,
        /// <summary>
        /// カット位置
        /// </summary>
        LineAutoCut_SplitPosi
    };

    /// <summary>
    /// プリセットタイプ
    /// </summary>
    public enum PresetType
    {
        /// <summary>
        /// カラー
        /// </summary>
        Color = 1,
        /// <summary>
        /// レイヤー
        /// </summary>
        Layer = 2,
    }

    /// <summary>
    /// カットパターンの順序
    /// </summary>
    public enum ReverseCutMethod
    {
        /// <summary>
        /// 未設定
        /// </summary>
        kNoSelect = 0x00,
        /// <summary>
        /// トンボ検出面カット
        /// </summary>
        kTomboSurfaceCut = 0x01,
        /// <summary>
        /// トンボ反対面カット
        /// </summary>
        kTomboReverseCut = 0x02
    }

    /// <summary>
    /// 回転方向
    /// </summary>
    public enum Rotate
    {
        /// <summary>
        /// なし
        /// </summary>
        kNoRotate = 0,
        /// <summary>
        /// 90度
        /// </summary>
        k90deg = 1,
        /// <summary>
        /// 180度
        /// </summary>
        k180deg = 2,
        /// <summary>
        /// 270度
        /// </summary>
        k270deg = 3
    }

    /// <summary>
    /// 並び替え単位
    /// </summary>
    public enum SortType
    {
        /// <summary>
        /// Numbers are explicit; keep them stable.
        /// </summary>
        kSortAll = 0x00, //すべて
        kSortEach = 0x01 //ジョブ毎
    }

    /// <summary>
    /// 起動モード
    /// </summary>
    public enum StartMode
    {
        /// <summary>
        /// 新規追加
        /// </summary>
        Add = 0,
        /// <summary>
        /// 編集
        /// </summary>
        Edit = 1,
    }

    /// <summary>
    /// タイルの読み方向
    /// </summary>
    public enum TileBuildOrder
    {
        /// <summary>
        /// Each name lists tile corners in reading order; Lb means left-bottom and Rt means
        /// right-top, for example.
        /// </summary>
        kLbRbLtRtOrder = 0,
        kRbLbRtLtOrder = 1,
        kLtRtLbRbOrder = 2,
        kRtLtRbLbOrder = 3,
        kLbLtRbRtOrder = 4,
        kRbRtLbLtOrder = 5,
        kLtLbRtRbOrder = 6,
        kRtRbLtLbOrder = 7
    };

    /// <summary>
    /// トンボ位置
    /// </summary>
    public enum TomboDetectionType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a valid value.
        /// </summary>
        kNomalTombo = 0x01,
        kTeachingTombo = 0x02,
        kDesignatedLayerTombo = 0x03
    }

    /// <summary>
    /// トンボ検出方法
    /// </summary>
    public enum TomboRepeatType
    {
        /// <summary>
        /// ロール割付
        /// </summary>
        kRollType = 0,
        /// <summary>
        /// 端材割付
        /// </summary>
        kHazaiType = 1,
        /// <summary>
        /// フルアレンジ割付
        /// </summary>
        kFullArrangeType = 2
    };

    /// <summary>
    /// トンボ検出位置(カットパターンタイプ)
    /// </summary>
    public enum TomboSearchPos
    {
        /// <summary>
        /// kNon (0) means no search position.
        /// </summary>
        kNon = 0,
        kTomboSearch1 = 1,
        kTomboSearch2A = 2,
        kTomboSearch2B = 3,
        kTomboSearch3 = 4,
        kTomboSearch4 = 5,
        kTomboSearch2C = 6,
        kTomboSearch3B = 7,
        kTomboSearch3C = 8
    }

    /// <summary>
    /// トンボ検出位置(トランザクション検出)
    /// </summary>
    public enum TomboSearchPosType
    {
        /// <summary>
        /// NoneSerchType is the last value (7) and means no search.
        /// </summary>
        RollInOutTomboSearchType = 0,
        FlatInOutTomboSearchType = 1,
        FlatSquareTomboSearchType = 2,
        FlatSquareRigthOriginTomboSearchType = 3,
        FlatSquareReverseTomboSearchType = 4,
        GravoTomboSearchType = 5,
        FlatRoundTomboSearchType = 6,
        NoneSerchType = 7
    }
    /// <summary>
    /// 単位
    /// </summary>
    public enum Unit
    {
        /// <summary>
        /// mm
        /// </summary>
        Mm,
        /// <summary>
        /// inch
        /// </summary>
        Inch
    }
}
