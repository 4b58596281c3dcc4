/*
 * Shows a modal page that gathers rows from the selected material's designs, the tool sets and the
 * set conditions into one checkable list, and hands the checked rows back through SelectedList.
 * The constructor binds an ImportColorViewModel built from the start-mode flags.
 * UpdateDesignDataList then reads App.SaveData.DataManager, groups the rows by origin with
 * separator rows between the groups, and fills the view model's DesignDataList. Each row added to
 * that collection is hooked by the view model, and every addition reruns UpdateCheckAll, which
 * decides which rows are checked and whether the checkboxes show. The confirm button copies the
 * checked rows and pops the page; cancel pops it with SelectedList left null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CutSettingTool.Common;
using CutSettingTool.Convert;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Dispatching;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Maui.Views;
using CutSettingTool.ViewModel.MaterialConditionDataTable;

namespace CutSettingTool.View;

public partial class ImportDefaultPage : ContentPage
{
    /// <summary>
    /// Null until the confirm button is pressed; separator rows never end up in it, because nothing
    /// here checks a row whose CheckEnable is false.
    /// </summary>
    public List<ColorInportList> SelectedList { get; private set; }
    /// <summary>
    /// The view model must be the BindingContext before UpdateDesignDataList runs, which throws
    /// otherwise; at that moment both favorite flags are still false, so design rows are listed
    /// only when defoStartMode has neither ToolColor nor ConditionColor.
    /// </summary>
    public ImportDefaultPage(DefoStartMode defoStartMode, ColorMode colorMode)
	{
		InitializeComponent();
        // MainDisplayInfo.Width is in pixels, so the header list is capped at half that width less
        // 25 and the header grid at half of it.
        cbxHeader.MaximumWidthRequest = DeviceDisplay.MainDisplayInfo.Width / 2 - 25;
        grdHeader.MaximumWidthRequest = DeviceDisplay.MainDisplayInfo.Width / 2;
        BindingContext = new ImportColorViewModel
        {
            EnableToolSelected = defoStartMode.HasFlag(DefoStartMode.ToolColor),
            EnableConditionSelected = defoStartMode.HasFlag(DefoStartMode.ConditionColor),
            ModelName = App.SaveData.DataManager.SelectMaterial.ModelName,
        };
        UpdateDesignDataList();
        // 2. プリセット表示処理
        // 既存のデータを一旦クリア
        ConditionPresetCollection.Clear();

        // プリセットを1つずつ GridLength に変換して追加
        foreach (var pitch in ConditionPreset.Default.ConditionPitch)
        {
            // 数値文字列を GridLength に変換する
            var length = new GridLength(pitch.ValueNozzleError(), GridUnitType.Absolute);
            ConditionPresetCollection.Add(length);
        }
        // 現在の列数（2 ＋ 変換済み要素数）を計算
        int total = ConditionPresetCollection.Count + 2;
        // VerticalLinesGrid の ColumnDefinitions を初期化
        VerticalLinesGrid.ColumnDefinitions.Clear();
        TabContentView.ColumnDefinitions.Clear();
        // Both grids get the same column count so they match by index, though the line columns are
        // equal star shares and the content columns size to their content.
        for (int i = 0; i < total; i++)
        {
            // 線用グリッドには同じ格子幅の列を追加
            VerticalLinesGrid.ColumnDefinitions.Add(
                new ColumnDefinition(new GridLength(1, GridUnitType.Star)));
            TabContentView.ColumnDefinitions.Add(
                new ColumnDefinition(GridLength.Auto));
        }
        lblModelName.WidthRequest = VerticalLinesGrid.ColumnDefinitions[0].Width.Value;
        // Runs after the list is built; Tool sets only its radio button, Design sets Favorite and
        // Design, and any other mode falls back to the tool radio button plus Favorite.
        switch (colorMode)
        {
            case ColorMode.Tool:
                rbtSetConditionTool.IsChecked = true;
                break;
            case ColorMode.Condition:
                rbtSetConditionOuput.IsChecked = true;
                Favorite.IsChecked = true;
                break;
            case ColorMode.Design:
                Favorite.IsChecked = true;
                Design.IsChecked = true;
                break;
            default:
                rbtSetConditionTool.IsChecked = true;
                Favorite.IsChecked = true;
                break;
        }
	}
    // 「確定」ボタン押下処理
    private void btnAdd_Clicked(object sender, EventArgs e)
    {
        // Returns without closing the page if the binding is not the expected view model.
        if (BindingContext is not ImportColorViewModel vm) return;
        // チェックされている item だけを抽出して SelectedList に入れる
        var checkedItems = vm.DesignDataList
            .Where(item => item.IsCheck)
            .ToList();
        this.SelectedList = checkedItems;
        this.Close();
    }

    private void btnCancel_Clicked(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Both buttons close through this; PopModalAsync removes the topmost modal page, and its task
    /// is not awaited, so the handlers return before the pop completes.
    /// </summary>
    private void Close()
    {
        Navigation.PopModalAsync();
    }

    /// <summary>
    /// Builds three groups: per-layer representatives, then design, tool-set and set-condition
    /// rows, then favorite rows, with separators between them. One running counter numbers them, so
    /// later groups continue the numbers of earlier ones.
    /// </summary>
    private void UpdateDesignDataList()
    {
        ImportColorViewModel vm;
        if (BindingContext is ImportColorViewModel cp)
        {
            vm = cp; // キャストが成功した場合
        }
        else
        {
            throw new InvalidCastException("BindingContext は ImportColorViewModel 型ではありません。");
        }
        DataManager data = App.SaveData.DataManager;
        Material material = data.SelectMaterial;
        List<ColorInportList> designDataList = [], favoriteLists = [];
        Dictionary<int, ColorInportList> favoriteList = [], displaydList = [];
        // A layer representative and the design row for the same design carry the same number.
        int no = 0;
        // お気に入りの設定でまとめる準備
        foreach (Layer layer in material.Layers.Values)
        {
            foreach (Common.Design design in layer.Designs.Values)
            {
                // With all four flags false the key is the layer number, so the layer's first design
                // stands for it in displaydList.
                int key = GetFavoriteKey(
                    vm.IsFavoriteToolSelected,// お気に入りのツールを表示させる
                    vm.IsFavoriteConditionSelected,// お気に入りのカット条件を表示させる
                    vm.EnableToolSelected,// ツール設定画面で実行をした
                    vm.EnableConditionSelected,// カット条件設定画面で実行をした
                    layer,
                    design);
                // Guids that resolve to no SetTool are dropped one by one, so a row built from
                // this design lists only the tools that still exist.
                List<SetTool> setTools = [];
                foreach (Guid guid in design.SetToolGuids)
                {
                    SetTool? setTool = SetTool.GetSetToolClass(data.Tools, data.SetTools, guid);
                    if (setTool != null)
                    {
                        setTools.Add(setTool);
                    }
                }
                //お気に入りに登録されているかを調べる
                if (favoriteList.TryGetValue(key, out var value))
                {
                    if(value.SetTools == null || value.SetTools.Count == 0)
                    {
                        value.SetTools = setTools;
                        value.ColorGetDiameter = SetTool.GetColorGetDiameter(setTools);
                    }
                }
                else
                {                    
                    // valueが存在しない場合は作成
                    if (vm.IsFavoriteToolSelected == false
                    && vm.IsFavoriteConditionSelected == false
                    && vm.EnableToolSelected == false
                    && vm.EnableConditionSelected == false)
                    {
                        // TryAdd keeps the first design per layer number and ignores the rest, but
                        // ++no runs while its argument is built, before TryAdd decides, so the
                        // counter advances for every design: designs A and B on one layer give A
                        // number 1 in both lists and B number 2 in designDataList only.
                        displaydList.TryAdd(key, new ColorInportList
                        {
                            No = ++no,
                            CheckEnable = true,
                            Origin = "デザインタブに登録されている条件",
                            ConditionData = data.SetConditions[design.ConditionGuid],
                            SetTools = setTools,
                            ColorGetDiameter = SetTool.GetColorGetDiameter(setTools)
                        });
                            designDataList.Add(
                        new ColorInportList
                        {
                            No = no,
                            CheckEnable = true,
                            Origin = "デザインタブに登録されている条件",
                            ConditionData = data.SetConditions[design.ConditionGuid],
                            SetTools = setTools,
                            ColorGetDiameter = SetTool.GetColorGetDiameter(setTools)
                        });
                    }
                }
            }
            
        }
        favoriteLists = [.. favoriteList.Values];
        // レイヤが複数を避けるために加算
        no += favoriteLists.Count;

        if (vm.IsFavoriteToolSelected == false)
        {
            foreach (ToolSet toolSet in data.ToolSets.Values)
            {
                // Unlike the design loop, which drops unresolved tools singly, a tool set with any
                // unresolved guid is left out as a whole.
                List<SetTool> setTools = [.. toolSet.SetToolGuids.Select((guid) => SetTool.GetSetToolClass(data.Tools, data.SetTools, guid))];
                if(setTools.Where((setTool) => setTool == null).Any()) continue;// 欠損してるセットアイテムは無視
                designDataList.Add(
                    new ColorInportList
                    {
                        No = ++no,
                        CheckEnable = true,
                        Origin = "ツール設定画面で登録されている条件",
                        ConditionData = ConditionData.MakeDefoConditionData(),// ツールから見た場合にはカット条件は無効値で設定されているので
                        SetTools = setTools,
                        ColorGetDiameter = SetTool.GetColorGetDiameter(setTools)
                    });
            }
        }
        // カット条件から見たツールのお気に入り登録されている物を抜いて追加
        if (vm.IsFavoriteToolSelected == false && vm.IsFavoriteConditionSelected == true)
        {
            // Runs only with condition favorites on and tool favorites off, comparing each set
            // condition with the Condistion of every row gathered so far.
            foreach (SetCondition setCondition in data.SetConditions.Values)
            {
                if(designDataList.Where((d) => d.Condistion?.Equals(setCondition) == true).Any())// 既に登録されているカット条件はパス
                {
                    continue;
                }
                else
                {
                    designDataList.Add(
                    new ColorInportList
                    {
                        No = ++no,
                        CheckEnable = true,
                        Origin = "カット条件設定画面で登録されている条件",
                        ConditionData = data.SetConditions[setCondition.Guid],
                        SetTools = [],// カット条件から見た場合にはツールは無効値で設定されているので
                        ColorGetDiameter = SetTool.GetColorGetDiameter([])
                    });
                }
            }
        }
        // ツールセットを追加
        if (vm.IsFavoriteToolSelected == true)
        {
            // Favorite tool-set rows carry no ConditionData, and their key is built from the tool
            // set alone with both condition flags forced false.
            foreach (ToolSet toolSet in data.ToolSets.Values)
            {
                List<SetTool> setTools = [.. toolSet.SetToolGuids.Select((guid) => SetTool.GetSetToolClass(data.Tools, data.SetTools, guid))];
                if(setTools.Where((setTool) => setTool == null).Any()) continue;// 欠損してるセットアイテムは無視
                if(favoriteLists.Where((g) => toolSet.Guid.Equals(g.ToolGuid)).Any()) continue;// 既に登録されている物はパス
                int key = GetFavoriteKey(
                    vm.IsFavoriteToolSelected,
                    false,// お気に入りのカット条件を表示させる(ツールのお気に入りを表示させてるので、カット条件は表示させない)
                    vm.EnableToolSelected,
                    false,// カット条件設定画面で実行をした(ツールのお気に入りを表示させてるので、カット条件は表示させない)
                    null,
                    null,
                    toolSet,
                    null);
                if (favoriteList.ContainsKey(key)) continue;// ここに来る時点でもう登録を試みているはずなので念の為に存在チェック
                favoriteLists.Add(new ColorInportList
                {
                    No = ++no,
                    CheckEnable = true,
                    Origin = "お気に入りに登録されている条件",
                    SetTools = setTools,
                    ColorGetDiameter = SetTool.GetColorGetDiameter(setTools)
                });
            }
        }
        // お気に入りの条件を追加
        if (vm.IsFavoriteConditionSelected == true)
        {
            // With both favorite flags on, condition rows follow the tool-set favorites, so
            // favoriteLists holds both kinds before sorting.
            foreach (SetCondition setCondition in data.SetConditions.Values)
            {
                if(favoriteLists.Where((g) => setCondition.Guid.Equals(g.ConditionGuid)).Any()) continue;// 既に登録されているお気に入り条件はパス
                int key = GetFavoriteKey(
                    false,// お気に入りのツールを表示させてるので、ツールのお気に入りは表示させない
                    vm.IsFavoriteConditionSelected,
                    false,// ツール設定画面で実行をした(カット条件のお気に入りを表示させてるので、レーザーのお気に入りは表示させない)
                    vm.EnableConditionSelected,
                    null,
                    null,
                    null,
                    setCondition);
                if (favoriteList.ContainsKey(key)) continue;// ここに来る時点でもう登録を試みているはずなので念の為に存在チェック
                favoriteLists.Add(new ColorInportList
                {
                    No = ++no,
                    CheckEnable = true,
                    Origin = "お気に入りに登録されている条件",
                    ConditionData = data.SetConditions[setCondition.Guid],
                    SetTools = [],// カット条件から見た場合にはツールは無効値で設定されているので
                    ColorGetDiameter = SetTool.GetColorGetDiameter([])
                });
            }
        }
            
        // List.Sort is not stable, so rows with equal Guid may come out in any order; their No
        // values, already assigned, move with them.
        favoriteLists.Sort((a,b) => a.Guid.CompareTo(b.Guid));
        designDataList.Sort((a, b) => a.Guid.CompareTo(b.Guid));
        // The first separator is always added, even when no layer representatives exist.
        var displayList = displaydList.Values.ToList();
        displayList.Add(new ColorInportList
        {
            No = 0,
            CheckEnable = false,
            IsCheck = false,
            Origin = "SubIndex",
            Condistion = null,
            SetTools = null,
        });
        displayList.AddRange(designDataList);
        // Without middle-group rows the second separator is skipped, so two separators never sit
        // next to each other.
        if (designDataList.Count > 0)
        {
            displayList.Add(new ColorInportList
            {
                No = 0,
                CheckEnable = false,
                IsCheck = false,
                Origin = "SubIndex",
                Condistion = null,
                SetTools = null,
            });
        }
        displayList.AddRange(favoriteLists);
        // ViewModel へ設定
        vm.DesignDataList.Clear();
        foreach (var item in displayList)
        {
            vm.DesignDataList.Add(item);
        }
        // ListView へ設定
        cbxHeader.RemoveBinding(ListView.ItemsSourceProperty);
        cbxHeader.SetBinding(ListView.ItemsSourceProperty, new Binding(nameof(vm.DesignDataList), source: vm, mode: BindingMode.OneWay) { Converter = new Convert.Index() });
    }
    /// <summary>
    /// With all four flags false the key is the layer number, or 0 without a layer. Otherwise it
    /// hashes a string of the four flags as True or False, then the tool set (toolSet's ToolSetRef,
    /// else the design's ToolSet) and the condition (setCondition's ConditionRef, else the design's
    /// Condition), a null part adding nothing: flags true, false, false, false with only a toolSet
    /// give "TrueFalseFalseFalse" followed by the text of its ToolSetRef. string.GetHashCode is
    /// randomized per process in .NET, so keys compare only within one run, and different strings
    /// can share a key.
    /// </summary>
    private int GetFavoriteKey(
        bool isFavoriteToolSelected,// お気に入りのツールを表示させる
        bool isFavoriteConditionSelected,// お気に入りのカット条件を表示させる
        bool enableToolSelected,// ツール設定画面で実行をした
        bool enableConditionSelected,// カット条件設定画面で実行をした
        Layer? layer = null,
        Common.Design? design = null,
        ToolSet? toolSet = null,
        SetCondition? setCondition = null
        )
    {
        if (isFavoriteToolSelected == false
        && isFavoriteConditionSelected == false
        && enableToolSelected == false
        && enableConditionSelected == false)
        {
            return layer?.LayerNumber ?? 0;
        }
        else
        {
            return ($"{isFavoriteToolSelected}"
            + $"{isFavoriteConditionSelected}"
            + $"{enableToolSelected}"
            + $"{enableConditionSelected}"
            + $"{(toolSet == null ? design?.ToolSet : toolSet.ToolSetRef)}"
            + $"{(setCondition == null ? design?.Condition : setCondition.ConditionRef)}").GetHashCode();
        }
    }
    public partial class ImportColorViewModel : ObservableValidator
    {
        /// <summary>
        /// Raised after the tool-favorite flag changes; the empty delegate lets it be invoked with
        /// no subscriber.
        /// </summary>
        public event Action FavoriteSetConditionsSelected = delegate { };
        /// <summary>
        /// Write-only; it touches only rows with CheckEnable true, and since IsCheck changes are
        /// ignored by Item_PropertyChanged, it does not trigger the check rules.
        /// </summary>
        public bool IsAllCheck { set {
                foreach (var item in DesignDataList.Where((item) => item.CheckEnable == true))
                {
                    item.IsCheck = value;
                }
            }}
        /// <summary>
        /// The field initializer has already put the Sample row into DesignDataList, so it is
        /// hooked here; CollectionChanged only covers rows added later.
        /// </summary>
        public ImportColorViewModel()
        {
            // ① コレクション全体の変化を監視
            DesignDataList.CollectionChanged += DesignDataList_CollectionChanged;
            // ② すでに追加されている項目にもイベントフックを付ける
            foreach (var item in DesignDataList)
            {
                item.PropertyChanged += Item_PropertyChanged;
            }
            UpdateCheckAll();
        }
        // ① コレクションに対する変更通知ハンドラ
        private void DesignDataList_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // 【アイテムの追加】 → そのアイテムに PropertyChanged を登録
            if (e.NewItems is not null)
            {
                foreach (ColorInportList newItem in e.NewItems)
                {
                    newItem.PropertyChanged += Item_PropertyChanged;
                }
            }
            // 【アイテムの削除】 → 登録していたイベントを解除
            if (e.OldItems is not null)
            {
                foreach (ColorInportList oldItem in e.OldItems)
                {
                    oldItem.PropertyChanged -= Item_PropertyChanged;
                }
            }
            // Any add, remove or reset reruns the check rules over the whole list, so rows that
            // were already there are re-checked too.
            UpdateCheckAll();
        }

        private void Item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A check change, by the user or by UpdateCheckAll itself, must not run the check pass
            // again: it would undo the user's choice or flip a row without end.
            if (e.PropertyName == nameof(ColorInportList.IsCheck)) return;
            // Any other row property change reruns the rules, resetting the check marks of every
            // enabled row, manual choices included.
            UpdateCheckAll();
        }

        [ObservableProperty]
        private string _modelName = string.Empty;
        /// <summary>
        /// Holds the Sample placeholder row until UpdateDesignDataList clears the collection.
        /// </summary>
        [ObservableProperty]
        private System.Collections.ObjectModel.ObservableCollection<ColorInportList>
            _designDataList = [
                            new ColorInportList
                            {
                                No = 1,
                                Origin = "Sample",
                                CheckEnable = true,
                                IsCheck = true,
                            },
                            ];
 
        // @以下がお気に入りのチェックボックスにバインドする
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ListCheckVisible))]
        private bool isFavoriteToolSelected;
        /// <summary>
        /// Turning tool favorites off while condition favorites are also off switches the start
        /// flags to the condition screen; each setter raises its own change and a ListCheckVisible
        /// notice before the check rules rerun and the event fires.
        /// </summary>
        partial void OnIsFavoriteToolSelectedChanged(bool oldValue, bool newValue)
        {
            if (newValue == false && IsFavoriteConditionSelected == false)
            {
                EnableConditionSelected = true;
                EnableToolSelected = false;// もう一度実行した方がいいかもしれないのでFalse扱いするわけじゃない
            }
            UpdateCheckAll();
            FavoriteSetConditionsSelected();
        }

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ListCheckVisible))]
        private bool isFavoriteConditionSelected;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ListCheckVisible))]
        private bool enableToolSelected;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ListCheckVisible))]
        private bool enableConditionSelected;
        /// <summary>
        /// Written only by UpdateCheckAll; the flags above just announce a change to it.
        /// </summary>
        [ObservableProperty]
        private bool listCheckVisible;
        /// <summary>
        /// When the boxes are hidden the user cannot change them, so btnAdd_Clicked returns exactly
        /// the rows these rules check; with tool favorites on, a tool-set row from the tool
        /// settings screen ends unchecked while favorite rows stay checked.
        /// </summary>
        private void UpdateCheckAll()
        {
            // お気に入りを表示させている場合にはチェックはを表示させない
            if (IsFavoriteToolSelected || IsFavoriteConditionSelected)
            {
                ListCheckVisible = false;
                // お気に入りをCSVに出力する場合は、選ばれているツールだけをチェックする
                if (IsFavoriteToolSelected)
                {
                    // Checking everything first and then clearing the non-favorite rows leaves
                    // only favorites checked; separators keep IsCheck false because SelectAllItems
                    // skips rows with CheckEnable false.
                    SelectAllItems();
                    foreach (var item in DesignDataList)
                    {
                        if (item.Origin != "お気に入りに登録されている条件"
                            && item.Origin != "SubIndex")
                        {
                            item.IsCheck = false;
                        }
                    }
                }
                // お気に入りをCSVに出力する場合は、すべてチェックする
                else
                {
                    SelectAllItems();
                }
            }
            else
            {
                ListCheckVisible = true;
                SelectAllItems();
            }
        }
        /// <summary>
        /// Passing false clears every enabled row instead of checking it.
        /// </summary>
        public void SelectAllItems(bool isSelect = true)
        {
            foreach (var item in DesignDataList.Where((item) => item.CheckEnable == true))
            {
                item.IsCheck = isSelect;
            }
        }
    }
}
