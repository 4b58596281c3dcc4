/*
 * Builds the visibility state of a tab of tombo settings from the optional ModoInfo held by the
 * DataManager singleton. The constructor reads that info once, and its result depends on the order
 * of its steps: the type and function sections come first, then the detect type, then the detect
 * info, and the combined flags are computed only after the parts they rely on are final. Each
 * field marked ObservableProperty becomes a public property that raises change notification
 * through the CommunityToolkit source generator. The constructor sets only the Visible* flags, so
 * the selection values and Enabled* flags keep their field defaults until something else assigns
 * them.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.Data;
using CutSettingTool.Common;

namespace CutSettingTool.ViewModel {
    public partial class TomboTabModel : ObservableValidator {
        /// <summary>
        /// Each section is read through a null-conditional access, so a null ModoInfo makes all
        /// four locals null and leaves every Visible* flag at its field default.
        /// </summary>
        public TomboTabModel() {
            TomboType? modoTomboType = DataManager.Instance.ModoInfo?.TomboType;
            TomboFunction? modoTomboFunction = DataManager.Instance.ModoInfo?.TomboFunction;
            TomboDetectType? modoTomboDetectType = DataManager.Instance.ModoInfo?.TomboDetectType;
            TomboDetectInfo? modoTomboDetectInfo = DataManager.Instance.ModoInfo?.TomboDetectInfo;
            
            if (modoTomboType != null) {
                // The non-short-circuit | on bools makes a group visible when any of its member
                // types is on. For example, if only TeachingTombo is true, then Recognize is true,
                // Normal is false, and Teaching is true.
                VisibleTomboRecognize = modoTomboType.SquareTombo | modoTomboType.OutTombo | modoTomboType.InTombo |
                                        modoTomboType.GravoTombo | modoTomboType.GravoCameraTombo |
                                        modoTomboType.FreeTombo |
                                        modoTomboType.TeachingTombo | modoTomboType.DesignatedLayerTombo;
                VisibleTomboNormal = modoTomboType.SquareTombo | modoTomboType.OutTombo | modoTomboType.InTombo |
                                     modoTomboType.GravoTombo | modoTomboType.GravoCameraTombo | modoTomboType.FreeTombo;
                VisibleTomboTeaching = modoTomboType.TeachingTombo;
                VisibleTomboLayer = modoTomboType.DesignatedLayerTombo;
                // The detect info and the function section can be null even when the type section
                // is not. In that case ?? keeps the flag's current value, which is the default
                // true.
                VisibleTomboSizeAdjust = modoTomboDetectInfo?.SizeAdjust ?? VisibleTomboSizeAdjust;
                VisibleTomboIDMode = modoTomboFunction?.PatternTombo ?? VisibleTomboIDMode;
                VisibleTeaching = modoTomboType.TeachingTombo;
            }

            if (modoTomboDetectType != null) {
                VisibleCopyMethodMulti = modoTomboDetectType.MultiCopyTombo;
                VisibleCopyMethodHazai = modoTomboDetectType.HazaiTombo;
                VisibleCopyMethodFull = modoTomboDetectType.FullArrangeTombo;
            }

            // This is computed outside the null check, so a null detect type leaves all three
            // parts true and the combined flag true.
            VisibleCopyMethod = VisibleCopyMethodMulti | VisibleCopyMethodHazai | VisibleCopyMethodFull;

            if (modoTomboDetectInfo != null) {
                // A search type of 0 hides that location. The Gravo/None check below can still
                // force both flags to false.
                VisibleTomboDetectionlocation1 = modoTomboDetectInfo.FirstSearchType != 0;
                VisibleTomboDetectionlocation2 = modoTomboDetectInfo.SecondSearchType != 0;
                // This copies location 2's value from before the Gravo/None override below. The
                // label therefore follows SecondSearchType alone and can stay true after location
                // 2 is forced to false.
                VisibleTomboDetectionlocation1Label = VisibleTomboDetectionlocation2;
                // When the type section is null, ?? keeps the default true.
                VisibleTomboDetectionlocation4 = modoTomboType?.TeachingTombo ?? VisibleTomboDetectionlocation4;
                // Each of the six flags is true only when SearchPlaceType equals its own member.
                // Any other value, such as Gravo or None, leaves all six false.
                VisibleTomboSearchType0 = modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.RollInOutTomboSearchType;
                VisibleTomboSearchType1 = modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.FlatInOutTomboSearchType;
                VisibleTomboSearchType2 = modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.FlatSquareTomboSearchType;
                VisibleTomboSearchType3 = modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.FlatSquareRigthOriginTomboSearchType;
                VisibleTomboSearchType4 = modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.FlatSquareReverseTomboSearchType;
                VisibleTomboSearchType5 = modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.FlatRoundTomboSearchType;

                // The Gravo and None placements hide both detection locations, whatever their
                // search types hold.
                if (modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.GravoTomboSearchType ||
                    modoTomboDetectInfo.SearchPlaceType == TomboSearchPosType.NoneSerchType) {
                    VisibleTomboDetectionlocation1 = false;
                    VisibleTomboDetectionlocation2 = false;
                }
            }

            // This is evaluated after the override above. When the detect info is null, both parts
            // keep their default true, so the section stays visible.
            VisibleTomboDetectionlocation = VisibleTomboDetectionlocation1 || VisibleTomboDetectionlocation2;
        }

        /// <summary>
        /// The Visible* flags default to true, so each control stays shown unless the ModoInfo
        /// sections above turn it off.
        /// </summary>
        [ObservableProperty] private bool _visibleTomboRecognize = true;
        [ObservableProperty] private bool _visibleTomboNormal = true;
        [ObservableProperty] private bool _visibleTomboTeaching = true;
        [ObservableProperty] private bool _visibleTomboLayer = true;
        [ObservableProperty] private bool _visibleTomboSizeAdjust = true;
        [ObservableProperty] private bool _visibleTomboIDMode = true;
        [ObservableProperty] private bool _visibleCopyMethod = true;
        [ObservableProperty] private bool _visibleCopyMethodMulti = true;
        [ObservableProperty] private bool _visibleCopyMethodHazai = true;
        [ObservableProperty] private bool _visibleCopyMethodFull = true;
        [ObservableProperty] private bool _visibleTomboDetectionlocation = true;
        [ObservableProperty] private bool _visibleTomboDetectionlocation1 = true;
        [ObservableProperty] private bool _visibleTomboDetectionlocation1Label = true;
        [ObservableProperty] private bool _visibleTomboDetectionlocation2 = true;
        /// <summary>
        /// Unlike the other visibility flags, the six search type flags default to false, and at
        /// most the one matching SearchPlaceType is turned on.
        /// </summary>
        [ObservableProperty] private bool _visibleTomboSearchType0;
        [ObservableProperty] private bool _visibleTomboSearchType1;
        [ObservableProperty] private bool _visibleTomboSearchType2;
        [ObservableProperty] private bool _visibleTomboSearchType3;
        [ObservableProperty] private bool _visibleTomboSearchType4;
        [ObservableProperty] private bool _visibleTomboSearchType5;
        [ObservableProperty] private bool _visibleTeaching = true;
        [ObservableProperty] private bool _visibleTomboDetectionlocation4 = true;
        /// <summary>
        /// The selection state from here down is not assigned by the constructor. It keeps these
        /// initial values until a binding or other code sets it.
        /// </summary>
        [ObservableProperty] private bool _tomboRecognize = true;
        [ObservableProperty] private bool _tomboNormal = true;
        [ObservableProperty] private bool _tomboTeaching;
        [ObservableProperty] private bool _tomboLayer;
        [ObservableProperty] private string _tomboLayerName = string.Empty;
        [ObservableProperty] private bool _tomboSizeAdjust = true;
        [ObservableProperty] private bool _tomboIDMode = true;
        /// <summary>
        /// The copy method is held both as this int and as the three bools below. Nothing in this
        /// class keeps the two in step.
        /// </summary>
        [ObservableProperty] private int _copyMethod;
        [ObservableProperty] private bool _copyMethodHazai;
        [ObservableProperty] private bool _copyMethodMulti;
        [ObservableProperty] private bool _copyMethodFull;
        [ObservableProperty] private bool _firstTomboSearchType1;
        [ObservableProperty] private bool _firstTomboSearchType2A;
        [ObservableProperty] private bool _firstTomboSearchType2B;
        [ObservableProperty] private bool _firstTomboSearchType3;
        [ObservableProperty] private bool _firstTomboSearchType4;
        [ObservableProperty] private bool _secondTomboSearchType1;
        [ObservableProperty] private bool _secondTomboSearchType2A;
        [ObservableProperty] private bool _secondTomboSearchType2B;
        [ObservableProperty] private bool _secondTomboSearchType3;
        [ObservableProperty] private bool _secondTomboSearchType4;
        [ObservableProperty] private double _teachingOffset;
        [ObservableProperty] private bool _codePrintPosTL;
        [ObservableProperty] private bool _codePrintPosTR;
        [ObservableProperty] private bool _codePrintPosBL;
        [ObservableProperty] private bool _codePrintPosBR;
        [ObservableProperty] private bool _isTeachingAllFirst;
        /// <summary>
        /// This is a plain auto-property, so replacing the collection raises no PropertyChanged.
        /// Only adding or removing items notifies bound views, through CollectionChanged.
        /// </summary>
        public ObservableCollection<string> TomboLayerList { get; set; } = new ObservableCollection<string>();
        /// <summary>
        /// The Enabled* flags all default to true except EnabledIsTeachingAllFirst, which starts
        /// false.
        /// </summary>
        [ObservableProperty] private bool _enabledTomboRecognize = true;
        [ObservableProperty] private bool _enabledTomboNormal = true;
        [ObservableProperty] private bool _enabledTomboTeaching = true;
        [ObservableProperty] private bool _enabledTomboLayer = true;
        [ObservableProperty] private bool _enabledTomboLayerName = true;
        [ObservableProperty] private bool _enabledTomboSizeAdjust = true;
        [ObservableProperty] private bool _enabledTomboIDMode = true;
        [ObservableProperty] private bool _enabledCopyMethod = true;
        [ObservableProperty] private bool _enabledDetectionSection = true;
        [ObservableProperty] private bool _enabledDetectionSection2 = true;
        [ObservableProperty] private bool _enabledTeachingOffset = true;
        [ObservableProperty] private bool _enabledCodePrintPos = true;
        [ObservableProperty] private bool _enabledIsTeachingAllFirst;
    }
}
