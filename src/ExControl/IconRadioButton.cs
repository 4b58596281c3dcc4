/*
 * Radio button that carries an image in a bindable Icon property and takes its look from the
 * control template stored under the resource key IconRadioButtonTemplate.
 */
namespace CutSettingTool.ExControl
{
    /// <summary>
    /// アイコン表示のラジオボタン（IconRadioButtonTemplate で Icon を表示）
    /// </summary>
    public class IconRadioButton : RadioButton
    {
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(IconRadioButton));
        public ImageSource? Icon
        {
            get => (ImageSource?)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public IconRadioButton()
        {
            // A dynamic resource reference, so the template is applied once the key is found in
            // the resources and follows the resource if it is replaced later.
            SetDynamicResource(ControlTemplateProperty, "IconRadioButtonTemplate");
        }
    }
}
