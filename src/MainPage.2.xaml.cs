/*
 * Code-behind for the main page that guards entry, opens popup menus anchored to its buttons and
 * handles saving and finishing. It redirects to AppShell on appearing when App.Current.IsUnLock()
 * returns false, then checks tool item placement. Most menus receive the shared _viewModel, and
 * some raise delegates back into this page, such as FileOpen and DispItemOperation. On finishing,
 * an empty drafter name is flagged on its descriptor instead of showing the closing confirmation.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CutSettingTool.Model;
using CutSettingTool.View;
using CutSettingTool.ViewModel;
using System.Runtime;

namespace CutSettingTool;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        // This runs before InitializeComponent, so style status is synced before the XAML elements
        // are built.
        StyleManager.Instance.SyncStyleStatus();
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // There is no return after the redirect, so CheckPlacement still runs even when the main
        // page is replaced.
        if (!App.Current.IsUnLock())
        {
            App.Current.MainPage = new AppShell();
        }

        ToolItemManager.Instance.CheckPlacement();
    }

    /// <summary>
    /// Unblocks the page before showing the message, so the error label is not left behind a
    /// blocking state.
    /// </summary>
    private void loadErr(string errMsg)
    {
        IsBlock(false);
        lblFileLoadErr.IsVisible = true;
        lblFileLoadErr.Text = errMsg;
    }

    private async void btnFileOperation_Clicked(object sender, EventArgs e)
    {
        // If the confirmation returns false, no menu is created or shown.
        bool resultOpenCheck = await ConformationReopenFile();
        if (!resultOpenCheck)
        {
            return;
        }
        ViewTitleFileOperation fileOperation = new ViewTitleFileOperation(this._viewModel);
        fileOperation.FileOpenDeleget += FileOpen;
        fileOperation.ShowRelativeTo(btnFileOperation);
    }

    private void btnPresetMenu_Clicked(object sender, EventArgs e)
    {
        ViewTitlePresetMenu fileOperation = new ViewTitlePresetMenu(this._viewModel);

        fileOperation.PresetEditedDeleget += DispItemOperation;
        fileOperation.ShowRelativeTo(btnPresetMenu);
    }

    private void btnPlus_Clicked(object sender, EventArgs e)
    {
        // Sorting happens first, so the edit menu opens on the sorted collection.
        this._viewModel.RecorderCollectionSort();
        ViewTitleEditMenu fileOperation = new ViewTitleEditMenu(this._viewModel);
        fileOperation.ShowRelativeTo(btnPlus);
    }

    
    private void ViewModel_NotifyViewReorderSorted(object? sender, EventArgs e)
    {
        this._conditionPresetCollection.UpdateItems();
    }

    private void btnOk_Clicked(object sender, EventArgs e)
    {
        this._viewModel.FileSave();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }
    private void _mainWindow_Destroying(object? sender, EventArgs e)
    {
        // Detaching this handler means the view model no longer calls UpdateItems on this page's
        // collection after the window is destroyed.
        this._viewModel.NotifyViewReorderSorted -= ViewModel_NotifyViewReorderSorted;
    }

    #region 各クリックイベント

    private void btnLayerSetting_Clicked(object sender, EventArgs e)
    {
        ViewTitleLayerSetting layerSetting = new ViewTitleLayerSetting(this._viewModel);
        layerSetting.ShowRelativeTo(btnLayerSetting);
    }

    private void btnDefoultColorSet_Clicked(object sender, EventArgs e)
    {
        ViewTitleColorMenu colorMenu = new ViewTitleColorMenu();
        colorMenu.ShowRelativeTo(btnDefoultColorSet);
    }

    private void EditWindowOpen(bool isNew, ConditionPresetList? conditionPresetList = null)
    {
        var editWindow = new ConditionPresetEdit(conditionPresetList);

        if (isNew)
        {
            editWindow.btnNew_Clicked(null, null);
        }
        else if (conditionPresetList is not null)
        {
            // An existing preset is looked up by its edge nozzle name; if no recorder matches, the
            // editor opens without a model notification.
            if (this._viewModel.CuttingConditionList.TryGetValue(conditionPresetList.Edge.Nozzle.NozzleName, out Recorder? recorder))
            {
                editWindow.ConditionPresetEdit_NotifyItemPropertyChanged(recorder.Model);
            }
        }
        ViewTitleEdit viewTitleEdit = new ViewTitleEdit(editWindow);
        // The close handler is empty, so closing the editor triggers nothing on this page.
        viewTitleEdit.EditWindowClose += (s, args) =>
        {
        };
        viewTitleEdit.ShowRelativeTo(this);
    }

    #endregion

    private void AppFinish()
    {
        try
        {
            var skipAlert = false;

            // 起案者名が空白の場合、入力を促すメッセージを設定
            if (string.IsNullOrWhiteSpace(this._viewModel.ContentDecriptorList.FirstOrDefault(c => c.NameCurrentView == ContentDescriptor.NameDrafterListGrid)?.TextValue1))
            {
                var contentDescriptor = this._viewModel.ContentDecriptorList.FirstOrDefault(c => c.NameCurrentView == ContentDescriptor.NameDrafterListGrid);
                if (contentDescriptor is not null)
                {
                    contentDescriptor.IsMandatoryRequired = true;
                    contentDescriptor.MessageMandatoryRequired = C.Resouce.Char(Resources.Message.N0060);
                    skipAlert = true;
                }
            }
            if (!skipAlert)
            {
                // ClosingOpetation runs only when OK is chosen.
                if (MessageError.ShowErrorMessageOKCancel(C.Resouce.Char(C.M_0004)))
                {
                    ClosingOpetation();
                }
            }
        }
        finally { };
    }
}
