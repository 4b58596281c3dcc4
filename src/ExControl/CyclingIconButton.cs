/*
 * An ImageButton that moves through a list of icon pairs on each click and shows the normal or
 * disabled image of the current entry. A click advances CurrentIndex modulo the list size. A
 * change of CurrentIndex or IsEnabled, or setting the parent, leads to UpdateIcon, which is the
 * one place Source is written. An empty or null list leaves Source as it was.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;

namespace CutSettingTool.ExControl
{
    /// <summary>
    /// クリックごとにアイコンを切り替えるボタンのカスタムコントロール
    /// </summary>
    public class CyclingIconButton : ImageButton
    {
        // IconPairs プロパティ：各状態（例：停止、再生、リピート）の ImageSource を保持するリストです。
        public static readonly BindableProperty IconPairsProperty =
            BindableProperty.Create(nameof(IconPairs), typeof(ObservableCollection<IconPair>), typeof(CyclingIconButton),
                default(ObservableCollection<IconPair>),
                BindingMode.OneWay,
                propertyChanged: null,
                defaultValueCreator: bindable => new ObservableCollection<IconPair>());
        /// <summary>
        /// Each control gets its own empty collection from the default value creator, so instances
        /// never share one list.
        /// </summary>
        public ObservableCollection<IconPair> IconPairs
        {
            get => (ObservableCollection<IconPair>)GetValue(IconPairsProperty);
            set => SetValue(IconPairsProperty, value);
        }

        // CurrentIndex プロパティ：現在表示中の状態のインデックスを管理します。
        public static readonly BindableProperty CurrentIndexProperty =
            BindableProperty.Create(nameof(CurrentIndex), typeof(int), typeof(CyclingIconButton), 0,
                BindingMode.OneWay,
                propertyChanged: OnCurrentIndexChanged);
        public int CurrentIndex
        {
            get => (int)GetValue(CurrentIndexProperty);
            set => SetValue(CurrentIndexProperty, value);
        }

        public CyclingIconButton()
        {
            // Clicked イベントでサイクルを実行
            Clicked += OnButtonClicked;

            // IsEnabled の変化を検知するためのプロパティ変更通知
            PropertyChanged += OnAnyPropertyChanged;
        }

        /// <summary>
        /// ボタンクリック時に、CurrentIndexを1増やしてループさせます。
        /// </summary>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            // A disabled button or an empty list keeps the index unchanged, and this also avoids a
            // modulo by zero.
            if (!IsEnabled || IconPairs == null || IconPairs.Count == 0)
                return;

            // With three pairs, index 2 becomes (2 + 1) % 3 = 0, so the cycle wraps to the first
            // icon.
            CurrentIndex = (CurrentIndex + 1) % IconPairs.Count;
        }

        /// <summary>
        /// CurrentIndex の変化時にアイコン更新
        /// </summary>
        static void OnCurrentIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The property is registered on this type, so the bindable here is a
            // CyclingIconButton.
            var button = (CyclingIconButton)bindable;
            button.UpdateIcon();
        }

        /// <summary>
        /// IsEnabled プロパティの変化時にアイコン更新
        /// </summary>
        void OnAnyPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged is raised for every property, so only IsEnabled changes redraw the
            // icon.
            if (e.PropertyName == nameof(IsEnabled))
                UpdateIcon();
        }

        /// <summary>
        /// 親が設定された時点の初期アイコン設定
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Pairs added later show only after CurrentIndex or IsEnabled changes, as nothing here
            // watches the collection.
            if (IconPairs != null && IconPairs.Count > 0)
                UpdateIcon();
        }

        /// <summary>
        /// 現在のインデックスと有効状態から ImageSource を決定して設定
        /// </summary>
        void UpdateIcon()
        {
            if (IconPairs == null || IconPairs.Count == 0)
                return;

            // An index set from outside is clamped, so CurrentIndex 5 with three pairs shows pair
            // 2 and a negative index shows pair 0.
            IconPair pair = IconPairs[Math.Clamp(CurrentIndex, 0, IconPairs.Count - 1)];
            // A disabled button with no Disabled image falls back to the Normal image.
            Source = IsEnabled
                ? pair.Normal
                : pair.Disabled ?? pair.Normal;
        }
    }
}
