using CutSettingTool.Common;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Dispatching;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Maui.Views;
using CutSettingTool.ViewModel.MaterialConditionDataTable;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CutSettingTool.Convert;

namespace CutSettingTool.View;

public partial class ImportLayerPage : ContentPage
{
    /// <summary>
    /// Starts empty and stays empty on cancel, so callers can tell a cancel from a load by the
    /// count.
    /// </summary>
    public List<string> LoadLayerNameList { get; private set; } = [];
    public ImportLayerPage()
	{
		InitializeComponent();
        BindingContext = new ImportLayerViewModel
        {
            ModelName = App.SaveData.DataManager.SelectMaterial.ModelName,
        };
        // Runs right after the binding context is set, which the check inside UpdateLayerList
        // relies on.
        UpdateLayerList();
        // 2. プリセット表示処理
        ConditionPresetCollection.Clear();
        foreach (var pitch in ConditionPreset.Default.ConditionPitch)
        {
            // プリセットを1つずつ追加
            ConditionPresetCollection.Add(pitch);
        }
    }
    // 「確定」ボタン押下処理
    private void btnRoad_Clicked(object sender, EventArgs e)
    {
        // Every listed layer name is returned; there is no per-row check here.
        if (BindingContext is not ImportLayerViewModel vm) return;
        // レイヤ名を抽出して LoadLayerNameList に入れる
        var checkedItems = vm.LayerLists
            .Select(item => item.LayerName)
            .ToList();
        this.LoadLayerNameList = checkedItems;
        this.Close();
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close();
    }

    private void Close()
    {
        // The returned task is not awaited, so this method returns before the modal page is gone.
        Navigation.PopModalAsync();
    }
    private void UpdateLayerList()
    {
        ImportLayerViewModel vm;
        if (BindingContext is ImportLayerViewModel cp)
        {
            vm = cp; // キャストが成功した場合
        }
        else
        {
            throw new InvalidCastException("BindingContext は ImportLayerViewModel 型ではありません。");
        }
        // レイヤ情報を取得する
        Material material = App.SaveData.DataManager.SelectMaterial;
        List<LayerList> layerLists = [];
        foreach (Layer layer in material.Layers.Values)
        {
            // Only layers that have media data can be loaded, so layers without it are left out of
            // the list.
            if (layer.MediaData == null)
            {
                continue;
            }

            // 値をクラス化して格納
            layerLists.Add(new LayerList
            {
                Material = material,
                SelectLayer = layer,
                SelectMediaData = layer.MediaData
            });
        }

        // ソート
        layerLists.Sort((a, b) => (a.SelectLayer?.LayerCardClassification.CompareTo(b.SelectLayer?.LayerCardClassification) ?? 0));

        // ViewModel へ設定
        vm.LayerLists = new ObservableCollection<LayerList>(layerLists);
        // ListView へ設定
        cbxHeader.RemoveBinding(ListView.ItemsSourceProperty);
        // Rebinds from scratch so that the Index converter runs on the new collection.
        cbxHeader.SetBinding(ListView.ItemsSourceProperty, new Binding(nameof(vm.LayerLists), source: vm, mode: BindingMode.OneWay) { Converter = new Convert.Index() });
    }
    public partial class ImportLayerViewModel : ObservableValidator
    {
        /// <summary>
        /// Nullable with no default handler, so it is raised with ?.Invoke and does nothing when
        /// nothing has subscribed.
        /// </summary>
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
        partial void OnIsFavoriteToolSelectedChanged(bool oldValue, bool newValue)
        {
            // Turning off the favorite tool view while the favorite condition view is also off
            // switches to the condition-import mode.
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
