/*
 * Shows a window listing the layer names stored in the favorites JSON file, from either the tool
 * favorites or the condition favorites, and returns all listed names with the chosen kind. The
 * constructor loads the file when it exists and subscribes UpdateLayerList to the view model's
 * event before setting the flags, so a change of the tool-favorite flag rebuilds the list. The
 * load button copies every listed name into LoadLayerNameList and closes the window; cancel closes
 * it with the list left empty.
 */
using CutSettingTool.Common;
using CutSettingTool.Data;
using CutSettingTool.JsonAccess.Data;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Dispatching;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace CutSettingTool.View;

public partial class ImportLayerPage : ContentPage
{
    public List<string> LoadLayerNameList { get; private set; } = [];
    /// <summary>
    /// Set only by the load button: Tool when tool favorites were shown, otherwise Condition.
    /// </summary>
    public ConditionSelectType LoadConditionSelectType;
    /// <summary>
    /// Replaced only when the favorites file exists.
    /// </summary>
    private FavoriteJson FavoriteJson = new FavoriteJson();
    public ImportLayerPage()
	{
		InitializeComponent();
        string modelName = string.Empty;
        Utility.GetStringFromTagname(DataManager.Instance.ModoInfo.Machine.Name, ref modelName);
        BindingContext = new ImportLayerViewModel
        {
            ModelName = modelName,
        };
        // Favorite.jsonを読み込む
        string filename = DataManager.Instance.InputFileList.InputFilePaths.Favorite;
        if (File.Exists(filename))
        {
            FavoriteJson = FavoriteJson.ReadFromJson(filename);
        }
        var vm = (ImportLayerViewModel)BindingContext;
        vm.FavoriteSetConditionsSelected += UpdateLayerList;
        // 登録のある方だけ選択可能。条件を優先して選択
        vm.EnableToolSelected = FavoriteJson.LayerTool?.FavoriteList?.Count > 0;
        vm.EnableConditionSelected = FavoriteJson.LayerCondition?.FavoriteList?.Count > 0;
        vm.IsFavoriteConditionSelected = vm.EnableConditionSelected;
        // The tool flag starts false, so its change hook, and with it UpdateLayerList, runs only
        // when this sets it true; the explicit call below covers the case where the value stays
        // false.
        vm.IsFavoriteToolSelected = !vm.EnableConditionSelected;
        UpdateLayerList();
    }
    // 「確定」ボタン押下処理
    private void btnLoad_Clicked(object sender, EventArgs e)
    {
        if (BindingContext is not ImportLayerViewModel vm) return;
        // レイヤ名を抽出して LoadLayerNameList に入れる
        this.LoadLayerNameList = vm.LayerLists
            .Select(item => item.LayerName)
            .ToList();
        LoadConditionSelectType = vm.IsFavoriteToolSelected ? ConditionSelectType.Tool : ConditionSelectType.Condition;
        this.Close();
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close();
    }

    private void Close()
    {
        // Closes the whole window holding this page rather than popping a page.
        Application.Current?.CloseWindow(Window);
    }
    private void UpdateLayerList()
    {
        if (BindingContext is not ImportLayerViewModel vm)
        {
            throw new InvalidCastException("BindingContext は ImportLayerViewModel 型ではありません。");
        }
        // レイヤ情報を取得する
        LayerFavorite? favorite = vm.IsFavoriteToolSelected ? FavoriteJson.LayerTool : FavoriteJson.LayerCondition;
        List<LayerList> layerLists = [];
        foreach (PresetFavoriteList item in favorite?.FavoriteList ?? [])
        {
            // 値をクラス化して格納
            layerLists.Add(new LayerList
            {
                LayerName = item.LayerName
            });
        }

        // ViewModel へ設定
        vm.LayerLists = new ObservableCollection<LayerList>(layerLists);
        // ListView へ設定
        lvwLayerList.RemoveBinding(ListView.ItemsSourceProperty);
        lvwLayerList.SetBinding(ListView.ItemsSourceProperty, new Binding(nameof(vm.LayerLists), source: vm, mode: BindingMode.OneWay));
    }
    public partial class ImportLayerViewModel : ObservableValidator
    {
        public event Action? FavoriteSetConditionsSelected;
        public ImportLayerViewModel()
        {
        }
        [ObservableProperty]
        private string _modelName = string.Empty;
        [ObservableProperty]
        private ObservableCollection<LayerList> _layerLists = [];
        // @以下がお気に入りのチェックボックスにバインドする
        [ObservableProperty]
        private bool isFavoriteToolSelected;
        /// <summary>
        /// Turning tool favorites off with condition favorites also off enables the condition flag
        /// and clears the tool flag; then the page rebuilds the list through the event.
        /// </summary>
        partial void OnIsFavoriteToolSelectedChanged(bool oldValue, bool newValue)
        {
            if (newValue == false && IsFavoriteConditionSelected == false)
            {
                EnableConditionSelected = true;
                EnableToolSelected = false;// もう一度実行した方がいいかもしれないのでFalse扱いするわけじゃない
            }
            FavoriteSetConditionsSelected?.Invoke();
        }

        [ObservableProperty]
        private bool isFavoriteConditionSelected;

        [ObservableProperty]
        private bool enableToolSelected;

        [ObservableProperty]
        private bool enableConditionSelected;
    }
}
