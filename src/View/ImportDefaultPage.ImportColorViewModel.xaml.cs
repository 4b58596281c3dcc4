/*
 * Holds a list of color import rows with a "select all" checkbox that stays in two-way sync with
 * each row's IsSelect. Setting IsAllCheck pushes its value to every row, while row additions,
 * removals and IsSelect changes recompute IsAllCheck. The shared isUpdatingCheckAll flag stops
 * these two paths from feeding back into each other while rows are being set. Changing the
 * favorite tool flag raises FavoriteSetConditionsSelected, and GetSelectedData returns the checked
 * rows.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using static Microsoft.Maui.Controls.LayoutOptions;
using System.ComponentModel;
using CutSettingTool.ViewModel;
using Action = System.Action;
using System.Linq;

namespace CutSettingTool.View;

public partial class ImportDefaultPage : ContentPage
{
    public partial class ImportColorViewModel : ObservableValidator
    {
        public event Action FavoriteSetConditionsSelected;

        public bool IsAllCheck
        {
            get => _isAllCheck;
            set
            {
                if (_isAllCheck != value)
                {
                    _isAllCheck = value;
                    OnPropertyChanged();

                    // Each row change calls UpdateCheckAll, and this flag makes it return early.
                    // Without the flag, checking all of three unchecked rows would see only the
                    // first row checked and reset the box to false partway through the loop.
                    if (isUpdatingCheckAll) return;
                    isUpdatingCheckAll = true;
                    SelectAllItems(value);
                    isUpdatingCheckAll = false;
                }
            }
        }
        private bool _isAllCheck;

        [ObservableProperty]
        public string _modelName = string.Empty;

        [ObservableProperty]
        private ObservableCollection<ColorInportList> _designDataList = new();

        [ObservableProperty]
        bool isFavoriteToolSelected;

        [ObservableProperty]
        bool isFavoriteConditionSelected = true;

        [ObservableProperty]
        public bool enableToolSelected = true;

        [ObservableProperty]
        public bool enableConditionSelected = true;

        [ObservableProperty]
        public bool listCheckVisible = true;

        /// <summary>
        /// True only while IsAllCheck is pushing its value to the rows.
        /// </summary>
        private bool isUpdatingCheckAll;

        public ImportColorViewModel()
        {
            // リスト内の個々のアイテムが変更されたときにAllCheckを更新
            DesignDataList.CollectionChanged += DesignDataList_CollectionChanged;
        }
        // 追加/削除時にイベント購読を更新
        private void DesignDataList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Subscribes new rows so their IsSelect changes reach UpdateCheckAll, and the removed
            // rows are unsubscribed below.
            if (e.NewItems != null)
            {
                foreach (ColorInportList item in e.NewItems)
                    item.PropertyChanged += Item_PropertyChanged;
            }

            if (e.OldItems != null)
            {
                foreach (ColorInportList item in e.OldItems)
                    item.PropertyChanged -= Item_PropertyChanged;
            }

            UpdateCheckAll();
        }
        // IsSelect が変更されたときイベント発火
        private void Item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ColorInportList.IsSelect))
            {
                UpdateCheckAll();
            }
        }
        private void UpdateCheckAll()
        {
            if (isUpdatingCheckAll) return; // ← ここで抑制
            // An empty list leaves the box unchecked.
            bool shouldBeChecked = DesignDataList.Count > 0 && DesignDataList.All(i => i.IsSelect);
            if (IsAllCheck != shouldBeChecked)
            {
                // Writes the field, not the property, so a recomputed value never calls
                // SelectAllItems and overwrites the rows.
                _isAllCheck = shouldBeChecked; 
                OnPropertyChanged(nameof(IsAllCheck));
            }
        }

        partial void OnIsFavoriteToolSelectedChanged(bool oldValue, bool newValue)
        {
            // Fires on every change, whether the flag became true or false.
            FavoriteSetConditionsSelected?.Invoke();
        }

        public void SelectAllItems(bool isSelect = true)
        {
            foreach (var item in DesignDataList)
                item.IsSelect = isSelect;
        }

        /// <summary>
        /// Returns a new list of the checked rows, in list order.
        /// </summary>
        public List<ColorInportList> GetSelectedData()
            => DesignDataList.Where(i => i.IsSelect).ToList();

    }

}
