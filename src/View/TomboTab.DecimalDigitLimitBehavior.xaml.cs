/*
 * Holds the TomboTab code that binds the tab to the edit view model, and
 * DecimalDigitLimitBehavior, which limits the digits after the decimal point in an Entry. The
 * behavior hooks TextChanged on attach and unhooks it on detach. Each change goes through
 * Validate, which either leaves the text as it is, puts back the previous text, or rewrites it
 * rounded to DecimalDigits places.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.Messaging;
using CutSettingTool.Common;
using CutSettingTool.ViewModel;

namespace CutSettingTool.View;

/// <summary>
/// トンボ設定タブ
/// </summary>
public partial class TomboTab : ContentView
{
    /// <summary>
    /// 編集画面ビューモデルセット
    /// </summary>
    /// <param name="editViewModel">編集画面ビューモデル</param>
    public void SetViewModel(EditViewModel editViewModel)
    {
        this.BindingContext = editViewModel;
    }
}

/// <summary>
/// テキスト入力値の小数点以下の桁数を制限する処理
/// </summary>
public class DecimalDigitLimitBehavior : Behavior<Entry>
{
    /// <summary>
    /// Defaults to 2 places; OnDecimalDigitsChanged keeps it within 1 to 9.
    /// </summary>
    public static readonly BindableProperty DecimalDigitsProperty = BindableProperty.Create(nameof(DecimalDigits), typeof(int), typeof(DecimalDigitLimitBehavior), 2, propertyChanged: OnDecimalDigitsChanged);

    /// <summary>
    /// 小数点以下許可する桁数を設定
    /// </summary>
    public int DecimalDigits { get => (int)this.GetValue(DecimalDigitsProperty); set => this.SetValue(DecimalDigitsProperty, value); }

    /// <summary>
    /// アタッチ開始イベント
    /// </summary>
    /// <param name="entry">対象Entryオブジェクト</param>
    protected override void OnAttachedTo(Entry entry)
    {
        base.OnAttachedTo(entry);
        entry.BindingContextChanged += OnBindingContextChanged;
        entry.TextChanged += OnTextChanged;
    }

    /// <summary>
    /// デタッチ開始イベント
    /// </summary>
    /// <param name="entry">対象Entryオブジェクト</param>
    protected override void OnDetachingFrom(Entry entry)
    {
        base.OnDetachingFrom(entry);
        entry.BindingContextChanged -= OnBindingContextChanged;
        entry.TextChanged -= OnTextChanged;
    }

    /// <summary>
    /// DecimalDigits値変更イベント
    /// </summary>
    /// <param name="bindable">バインド対象オブジェクト</param>
    /// <param name="oldValue">変更前の値</param>
    /// <param name="newValue">変更後の値</param>
    private static void OnDecimalDigitsChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A value outside 1 to 9 is replaced by the old value, which raises this handler again
        // with an in-range value and stops there; for example, setting 0 after 2 leaves 2.
        if ((int)newValue <= 0 || 9 < (int)newValue)
        {
            ((DecimalDigitLimitBehavior)bindable).DecimalDigits = (int)oldValue;
        }
    }

    /// <summary>
    /// バインド対象値変更イベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void OnBindingContextChanged(object? sender, EventArgs e)
    {
        if (sender is not Entry entry)
        {
            return;
        }
    }

    /// <summary>
    /// テキスト値変更イベント
    /// </summary>
    /// <param name="sender">センダー</param>
    /// <param name="e">イベントデータ</param>
    private void OnTextChanged(object? sender, TextChangedEventArgs e)
    {
        if (sender is not Entry entry)
        {
            return;
        }

        Validate(entry, entry.Text, e.OldTextValue);
    }

    /// <summary>
    /// 入力値の検証
    /// </summary>
    /// <param name="entry">対象Entryオブジェクト</param>
    /// <param name="text">入力値</param>
    /// <param name="oldtext">直前の入力値</param>
    private void Validate(Entry entry, string text, string? oldtext)
    {
        const NumberStyles style = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
        int digitCount;
        double inputValue;

        if(text == null)
        {
            digitCount = 1;
        }
        else
        {
            // Digits are counted after the first '.', so "1.2345" gives 4 and "12" gives 0.
            digitCount = text.IndexOf('.') < 0 ? 0 : text[(text.IndexOf('.') + 1)..].Length;          //小数点以下桁数
        }

        // Null text goes back to the previous text. Text ending in ".0", such as "12.0", is kept
        // whatever its digit count. Text that fails to parse with only a leading sign and a
        // decimal point allowed, such as "", "-", "1e5" or "1,000", also goes back to the previous
        // text.
        if (text == null)
        {
            RevertToOldText(entry, oldtext!);
        }
        else if (text.EndsWith(".0"))
        {
            //小数点の後が0は、入力値が小数点第1位まで占有するが有効桁数不足時必ず0表示のため、処理を行わない。
        }
        else if (!double.TryParse(text, style, CultureInfo.InvariantCulture, out inputValue))
        {
            //double型でパースできない値を入力した際は、1つ前の入力値に戻す。
            //double型の上限桁数を超える値を入力した際は、1つ前の入力値に戻す。
            RevertToOldText(entry, oldtext!);
        }
        else if (digitCount > this.DecimalDigits)
        {
            // Too many places are rounded with the "F" format; with DecimalDigits 2, "1.2345"
            // becomes "1.23". Setting Text raises TextChanged again, and the new text has exactly
            // DecimalDigits places, so it passes.
            text = inputValue.ToString("F" + this.DecimalDigits.ToString());
            RevertToOldText(entry, text);
        }
    }

    /// <summary>
    /// 以前のテキストに戻す
    /// </summary>
    /// <param name="entry">対象Entryオブジェクト</param>
    /// <param name="oldText">以前のテキスト</param>
    private void RevertToOldText(Entry entry, string oldText)
    {
        entry.Text = oldText;
    }
}
