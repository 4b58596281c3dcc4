/*
 * Shows the layer settings for the current model and connects its buttons to popup menus and to
 * saving or closing. Each time the page appears it rebuilds its LayerSettingModel from
 * ConditionPresetCollection.InputCollection and stores each column's Zipped strings in
 * Common.Constant.ValidData, a shared static that Close later reads. Button handlers do not open
 * menus themselves: they send MessagingCenter messages with the view model or row item as sender.
 * The subscriptions registered in OnAppearing receive those messages and open the window popup,
 * save or close.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Storage;
using CommunityToolkit.Maui.Views;
using CutSettingTool.Control;
using CutSettingTool.Services;
using CutSettingTool.Viewmodel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;
using System.Collections.ObjectModel;
using UIKit;
using Microsoft.Maui.Platform;
using System.Text.Json;
namespace CutSettingTool.View;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LayerSettingPage : ContentPage
{
    #region コンストラクタ/変数
    public LayerSettingPage()
    {
        InitializeComponent();
    }
    #endregion
    #region 画面イベント
    protected override void OnAppearing()
    {
        base.OnAppearing();
        //init
        LoadLayer();
        if (Title == null)
            Title = Strings.TITLE_LAYER_SETTING;

        // Dispatch queues this block to run later on the UI thread. The subscriptions therefore
        // exist only after OnAppearing has returned, and lblModelName is set before them.
        Dispatcher.Dispatch(() =>
        {
            var layerSettingModel = this.BindingContext as LayerSettingModel;
            // Without a LayerSettingModel context no subscription is registered, so every button
            // message sent afterwards goes unhandled.
            if (layerSettingModel == null)
                return;
            var height = grdHeader.Height + ConditionPresetCollection.HeaderGrid.Height + ConditionPresetCollection.GetVerticalLineBoundsHeight();
            var left = grdHeader.Column0.X;
            var width = grdHeader.Column0.Width;

            var addpt = SimpleToolTip.GetItemToolTip(this.btnFromFavorite);
            // Subscriptions are keyed to this page and to the sender type, so they match only Send
            // calls whose sender is a LayerSettingModel.
            MessagingCenter.Subscribe<LayerSettingModel>(this, Constant.EVENT_FROM_FAVORITE, async (s) =>
            {


                await window.ShowAndFocusAsync(null, null, DisplayMenu.Option5, this.btnFromFavorite, 2);

            });

            MessagingCenter.Subscribe<LayerSettingModel>(this, Constant.EVENT_PLUS, async (s) =>
            {
                var height = ConditionPresetCollection.GetPositionOffset();

                // The popup is placed relative to the header. For example, with grdHeader at (10,
                // 40), BluitCol0.Y = 20 and an offset of 30, HorizontalOffset is -10 and
                // VerticalOffset is 40 + 20 + 30 = 90.
                window.HorizontalOffset = -this.grdHeader.X;
               
                window.VerticalOffset = this.grdHeader.Y + this.grdHeader.BluitCol0.Y+height;
              

                
                await window.ShowAtAsync(null, null, DisplayMenu.Option0, true);
            });

            MessagingCenter.Subscribe<LayerSettingModel>(this, Constant.EVENT_MENU, async (s) =>
            {
                var addpt = SimpleToolTip.GetItemToolTip(this.btnMenu);
                await window.ShowAndFocusAsync(null, null, DisplayMenu.Option1, this.btnMenu, 2);
            });

            // This subscription expects the ConditionPresetItem bound to the tapped row, not the
            // page view model.
            MessagingCenter.Subscribe<ConditionPresetItem>(this, Constant.EVENT_SHOW_LAYERMENU, async (sender) =>
            {
                new LayerSettingHandler().ShowLayerMenu(sender, this.window);
            });
            MessagingCenter.Subscribe<LayerSettingModel>(this, Constant.EVENT_OK, (s) =>
            {
                var vm = this.BindingContext as LayerSettingModel;
                this.Save();
            });

            MessagingCenter.Subscribe<LayerSettingModel>(this, Constant.EVENT_CANCEL, (s) =>
            {

                this.Close();
            });
        });
        lblModelName.Text = Constant.DataCenter.GetCurrentModelName();
    }
    /// <summary>
    /// 保存されているデータからレイヤー設定を読み込む
    /// </summary>
    private void LoadLayer()
    {
        // layer and the model's InputCollection are the same collection reference.
        var layer = ConditionPresetCollection.InputCollection;

        this.BindingContext = new LayerSettingModel()
        {
            InputCollection = ConditionPresetCollection.InputCollection,
        };

        // ValidData ends up with one entry per column, so its Count equals the column count at
        // load time.
        var temp = new ObservableCollection<ObservableCollection<string>>();
        foreach (var col in layer)
        {
            var tmp = col.Zipped;

            temp.Add(tmp);
        }


        Common.Constant.ValidData = temp;
    }
    #endregion

    #region イベント

    private void btnFromFavorite_Clicked(object sender, EventArgs e)
    {
        if (this.BindingContext is LayerSettingModel vm)
            MessagingCenter.Send(vm, Constant.EVENT_FROM_FAVORITE);
    }

    private void btnPlus_Clicked(object sender, EventArgs e)
    {
        if (this.BindingContext is LayerSettingModel vm)
            MessagingCenter.Send(vm, Constant.EVENT_PLUS);
    }

    private void btnMenu_Clicked(object sender, EventArgs e)
    {
        if (this.BindingContext is LayerSettingModel vm)
            MessagingCenter.Send(vm, Constant.EVENT_MENU);
    }

    private void btnLayerMenu_Clicked(object sender, EventArgs e)
    {
        // Only a sender whose BindingContext is a ConditionPresetItem sends the message; any other
        // sender is ignored.
        if ((sender as BindableObject)?.BindingContext is ConditionPresetItem item)
            MessagingCenter.Send(item, Constant.EVENT_SHOW_LAYERMENU);
    }
   
    /// <summary>
    /// This handler saves directly instead of going through the EVENT_OK subscription; both paths
    /// call Save.
    /// </summary>
    private void btnOk_Clicked(object sender, EventArgs e)
    {
        Console.WriteLine("TRACE START btnOk_Clicked");
        var vm = this.BindingContext as LayerSettingModel;
        this.Save();
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        this.Close();
    }

    #endregion
    #region プライベートメソッド
    /// <summary>
    /// 登録後、Pageを閉じる。
    /// </summary>
    private void Close()
    {
        // Columns are reloaded first. When LoadLayer recorded exactly four columns, every entry is
        // unregistered and the columns are reloaded a second time.
        ConditionPresetCollection.ReLoadColumn();

        if (Common.Constant.ValidData.Count == 4)
        {
            ConditionPresetCollection.UnregiAll();
            ConditionPresetCollection.ReLoadColumn();
        }

       
        // The page is left only after the collection has been reloaded.
        ClampLayerMove.PageUp(this, 1);

    }
    #endregion
}
