/*
 * Code-behind for the layout tab: SetViewModel stores the given EditViewModel and makes it the
 * binding context, and checkbox changes then ask that view model to redraw the layout canvas.
 */
using System.Diagnostics.CodeAnalysis;
using CutSettingTool.ExControl;
using CutSettingTool.Translate;
using CutSettingTool.ViewModel;
using Microsoft.Maui.Controls.Shapes;

namespace CutSettingTool.View;

/// <summary>
/// レイアウトタブの UI クラス
/// </summary>
public partial class LayoutTab
{

    /// <summary>
    /// Stays null until SetViewModel is called, so handlers must check it before use.
    /// </summary>
    private EditViewModel? _editViewModel;

    public LayoutTab()
    {
        InitializeComponent();
    }
    /// <summary>
    /// 編集ビューモデルをセットする
    /// </summary>
    /// <param name="editViewModel">編集ビューモデル</param>
    public void SetViewModel(EditViewModel editViewModel)
    {
        _editViewModel = editViewModel;

        //Bindingコンテキストを指定して、データバインディングを有効化する
        this.BindingContext = _editViewModel;
    }

    /// <summary>
    /// チェックボックスの値が変更されたとき呼び出されます。
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">イベントオブジェクト</param>
    private void CheckBoxParamChanged(object sender, CheckedChangedEventArgs e)
    {
        // A checkbox change that arrives before SetViewModel redraws nothing.
        if (_editViewModel != null)
        {
            //レイアウトキャンバスを描き直す
            _editViewModel.ChangeUI();
        }
    }

}
