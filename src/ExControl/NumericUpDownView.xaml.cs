/*
 * A numeric spinner control: a text entry plus increase and decrease handlers edit a Value that
 * its CLR setter clamps to the Minimum..Maximum range. Each Value change rewrites the entry text
 * in DecimalPlaces fixed-point format, except while the entry has focus, which _isUserTyping
 * tracks. Typed text is committed only on Enter or loss of focus. At that point it is parsed,
 * clamped, stored in Value and reformatted.
 */
using System;
using Microsoft.Maui.Controls;

namespace CutSettingTool.ExControl;
// 注意：x:Class 在 XAML 中必須與此檔完全對應
public partial class NumericUpDownView : ContentView
{
    /// <summary>
    /// True from the entry's Focused event until Completed or Unfocused; while it is set,
    /// OnValueChanged leaves the entry text alone so typing is not overwritten.
    /// </summary>
    private bool _isUserTyping;

    // BindableProperty
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(double), typeof(NumericUpDownView), 0.0, BindingMode.TwoWay, propertyChanged: OnValueChanged);

    public static readonly BindableProperty MinimumProperty =
        BindableProperty.Create(nameof(Minimum), typeof(double), typeof(NumericUpDownView), 0.0, BindingMode.OneWay);

    public static readonly BindableProperty MaximumProperty =
        BindableProperty.Create(nameof(Maximum), typeof(double), typeof(NumericUpDownView), 1000.0, BindingMode.OneWay);

    public static readonly BindableProperty StepProperty =
        BindableProperty.Create(nameof(Step), typeof(double), typeof(NumericUpDownView), 1.0, BindingMode.OneWay);

    public static readonly BindableProperty DecimalPlacesProperty =
        BindableProperty.Create(nameof(DecimalPlaces), typeof(int), typeof(NumericUpDownView), 0, BindingMode.OneWay);

    // Local Properties
    public double Value
    {
        get => (double)GetValue(ValueProperty);
        // Clamps before storing; with Minimum 0 and Maximum 1000, assigning 1200 stores 1000.
        set => SetValue(ValueProperty, CoerceValue(value));
    }

    public double Minimum
    {
        get => (double)GetValue(MinimumProperty);
        set => SetValue(MinimumProperty, value);
    }

    public double Maximum
    {
        get => (double)GetValue(MaximumProperty);
        set => SetValue(MaximumProperty, value);
    }

    public double Step
    {
        get => (double)GetValue(StepProperty);
        set => SetValue(StepProperty, value);
    }

    public int DecimalPlaces
    {
        get => (int)GetValue(DecimalPlacesProperty);
        set => SetValue(DecimalPlacesProperty, value);
    }

    public NumericUpDownView()
    {
        InitializeComponent();

        NumberEntry.Focused += (s, e) => _isUserTyping = true;
        NumberEntry.TextChanged += OnNumberEntryTextChanged;
        NumberEntry.Completed += OnEntryCompleted;
        NumberEntry.Unfocused += OnEntryUnfocused;
    }

    private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var numericUpDown = (NumericUpDownView)bindable;

        // 如果使用者正在輸入中（點擊了輸入框），就不要強制刷新文字框
        if (!numericUpDown._isUserTyping)
        {
            numericUpDown.NumberEntry.Text = numericUpDown.FormatValue((double)newValue);
        }
    }


    private double CoerceValue(double input)
    {
        if (input < Minimum)
            return Minimum;
        if (input > Maximum)
            return Maximum;
        return input;
    }

    private void OnIncreaseClicked(object sender, EventArgs e)
    {
        // The setter clamps the sum, so with Value 999.5, Step 1 and Maximum 1000 the result is
        // 1000.
        Value += Step;
    }

    private void OnDecreaseClicked(object sender, EventArgs e)
    {
        Value -= Step;
    }

    private void OnNumberEntryTextChanged(object sender, TextChangedEventArgs e)
    {
    }

    private string FormatValue(double value)
    {
        // Fixed-point format in the current culture; with DecimalPlaces 2, 3.14159 becomes "3.14".
        return value.ToString($"F{DecimalPlaces}");
    }

    private void OnEntryUnfocused(object sender, FocusEventArgs e)
    {
        _isUserTyping = false; // 恢復自動更新
        double result = Minimum;
        // Empty text leaves Value untouched and the entry empty; unparseable text falls back to
        // the current Value, which is then written back into the entry.
        if (!string.IsNullOrEmpty(NumberEntry.Text))
        {
            if (!double.TryParse(NumberEntry.Text, out result))
                result = Value; // Revert to last valid
            var newValue = CoerceValue(result);
            Value = newValue;
            // Written explicitly because the property-changed callback does not run when Value is
            // unchanged; typing "5.00" with Value 5 and DecimalPlaces 0 still ends up showing "5".
            NumberEntry.Text = FormatValue(newValue);
        }
    }

    private void OnEntryCompleted(object sender, EventArgs e)
    {
        // 處理按下鍵盤「Enter/Go」時的邏輯
        _isUserTyping = false;
        double result = Minimum;
        // Unlike the unfocus path, empty or unparseable text is left as typed and Value is kept;
        // it is reconciled once the entry loses focus.
        if (!string.IsNullOrEmpty(NumberEntry.Text) &&
            double.TryParse(NumberEntry.Text, out result))
        {
            var newValue = CoerceValue(result);
            Value = newValue;
            NumberEntry.Text = FormatValue(newValue);
        }
    }
}
