/*
 * Holds the layout settings of one tab as bindable properties: offsets, magnification, copy counts
 * and margins, rotation, mirror, frame and mark options, an enabled flag for each group, and
 * maximum limits. Numeric entries are held as text, as typed, and are not parsed here. The
 * constructor reads one value from the shared DataManager singleton, so that must be loaded before
 * the model is built.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CutSettingTool.Data;

namespace CutSettingTool.ViewModel
{
    public partial class LayoutTabModel : ObservableValidator
    {
        /// <summary>
        /// The [ObservableProperty] attribute makes the toolkit generate a public WidthOffset
        /// property that raises change notifications; every field below works the same way.
        /// </summary>
        [ObservableProperty]
        string _widthOffset = "10";

        [ObservableProperty]
        string _heightOffset = "10";

        [ObservableProperty]
        string _widthMagnification = "10";

        [ObservableProperty]
        string _heightMagnification = "10";

        [ObservableProperty]
        bool _unLockRatioCheck = false;

        [ObservableProperty]
        string _widthCopyCount = "10";

        [ObservableProperty]
        string _heightCopyCount = "10";

        [ObservableProperty]
        string _widthCopyMargin = "10";

        [ObservableProperty]
        string _heightCopyMargin = "10";

        [ObservableProperty]
        int _rotation = 0;

        [ObservableProperty]
        int _mirror = 0;

        [ObservableProperty]
        bool _originLock = false;

        [ObservableProperty]
        bool _frame = false;

        [ObservableProperty]
        string _widthFrameMargin = "10";

        [ObservableProperty]
        string _heightFrameMargin = "10";

        [ObservableProperty]
        bool _centerMark = true;

        [ObservableProperty]
        string _markSize = "10";

        [ObservableProperty]
        bool _cornerMark = false;

        [ObservableProperty]
        bool _visibleFrame = true;
        public LayoutTabModel() 
        {
            // Replaces the true default of VisibleFrame with the stored CreateFrame flag; a null
            // Instance, ModoInfo or FunctionInfo makes construction throw NullReferenceException.
            VisibleFrame = DataManager.Instance.ModoInfo.FunctionInfo.CreateFrame;
        }
        
        /// <summary>
        /// Each enabled flag starts true, and nothing in this class changes it.
        /// </summary>
        [ObservableProperty]
        bool _enabledOffset = true;
        [ObservableProperty]
        bool _enabledMagnification = true;
        [ObservableProperty]
        bool _enabledMagnificationY = true;
        [ObservableProperty]
        bool _enabledRatioCheck = true;
        [ObservableProperty]
        bool _enabledCopyCountX = true;
        [ObservableProperty]
        bool _enabledCopyCountY = true;
        [ObservableProperty]
        bool _enabledCopyMargin = true;
        [ObservableProperty]
        bool _enabledRotation = true;
        [ObservableProperty]
        bool _enabledMirror = true;
        [ObservableProperty]
        bool _enabledOriginLock = true;
        [ObservableProperty]
        bool _enabledFrame = true;
        [ObservableProperty]
        bool _enabledFrameMargin = true;
        [ObservableProperty]
        bool _enabledCenterMark = true;
        [ObservableProperty]
        bool _enabledCornerMark = true;
        [ObservableProperty]
        bool _enabledMarkSize = true;

        /// <summary>
        /// The limits are plain ints: 5100 for each copy count and 30 for the mark size. This class
        /// does not check the text fields against them.
        /// </summary>
        [ObservableProperty]
        int _widthCopyCountMaximum = 5100;
        [ObservableProperty]
        int _heightCopyCountMaximum = 5100;
        [ObservableProperty]
        int _markSizeMaximum = 30;

    }
}
