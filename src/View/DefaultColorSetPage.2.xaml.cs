/*
 * Code-behind for a modal page that edits default color sets. Two radio buttons swap the CMYK or
 * RGB preset collection into a shared tab view, and the plus button adds an entry to whichever
 * view-model list matches the checked button. The page closes from one of four buttons: design
 * runs a caller-supplied callback, favorite asks the view model to build the set, OK saves the
 * configuration first, and Cancel just closes.
 */
using CutSettingTool.Service;
using CutSettingTool.ViewModel;
using CommunityToolkit.Maui.Views;
using System;

namespace CutSettingTool.View;

public partial class DefaultColorSetPage : ContentPage
{
    /// <summary>
    /// Run by the design button just before the page closes; when unset, the page still closes.
    /// </summary>
    public Action? OnCreateHatching { get; set; }

    public DefaultColorSetPage()
    {
        InitializeComponent();
        // CMYK is shown first, before any radio button event fires.
        TabContentView.Content = ConditionPresetCollectionCMYK;
    }

    private void rbtCmyk_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // Guards against the event firing before the named view exists; the handler runs on
        // uncheck too, since e.Value is never read.
        if (TabContentView == null)
        {
            return;
        }

        TabContentView.Content = ConditionPresetCollectionCMYK;
    }

    private void rbtRgb_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (TabContentView == null)
        {
            return;
        }

        TabContentView.Content = ConditionPresetCollectionRGB;
    }

    private async void btnFromDesgine_Clicked(object sender, EventArgs e)
    {
        // The indicator is disposed when the block ends, after the page has been popped.
        using (BusyIndicator busyIndicator = new BusyIndicator(InputBlocker))
        {
            OnCreateHatching?.Invoke();
            await Navigation.PopModalAsync();
        }
    }

    private async void btnFromFavorite_Clicked(object sender, EventArgs e)
    {
        using (BusyIndicator busyIndicator = new BusyIndicator(InputBlocker))
        {
            DefaultColorSetViewModel vm = (DefaultColorSetViewModel)BindingContext;

            bool ret = vm.CreateDefaultColorSetFromFavorite();

            // On false, the message is shown and the page stays open.
            if (ret == false)
            {
                await this.ShowPopupAsync(new MsgPopup(Translate.Common_Message_No_Files("お気に入り")));
                return;
            }

            await Navigation.PopModalAsync();
        }
    }


    private void btnPlus_Clicked(object sender, EventArgs e)
    {
        DefaultColorSetViewModel vm = (DefaultColorSetViewModel)BindingContext;

        // New CMYK entries fill Param1 to Param10 and RGB entries fill Param11 to Param21, each at
        // 100.
        if (rbtCmyk.IsChecked == true)
        {
            vm.DefaultColorListCMYK.Add(new DefaultColor
                {
                    IsLine = false,
                    Param1 = 100,
                    Param2 = 100,
                    Param3 = 100,
                    Param4 = 100,
                    Param5 = 100,
                    Param6 = 100,
                    Param7 = 100,
                    Param8 = 100,
                    Param9 = 100,
                    Param10 = 100,
                });
        }
        else
        {
            vm.DefaultColorListRGB.Add(new DefaultColor
                {
                    IsLine = false,
                    Param11 = 100,
                    Param12 = 100,
                    Param13 = 100,
                    Param14 = 100,
                    Param15 = 100,
                    Param16 = 100,
                    Param17 = 100,
                    Param18 = 100,
                    Param19 = 100,
                    Param20 = 100,
                    Param21 = 100,
                });

        }
    }

    private void btnMenu_Clicked(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Cancel closes without saving the lists; only OK writes them to the configuration.
    /// </summary>
    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Navigation.PopModalAsync();
    }

    private void btnOk_Clicked(object sender, EventArgs e)
    {
        // The configuration is written before the page closes.
        DefaultSetting.SetDefaultColorConfig();
        Navigation.PopModalAsync();
    }
}
