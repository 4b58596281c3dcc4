/*
 * Builds the control template for tab-style radio buttons in code rather than XAML. The tree is a
 * square-cornered Frame holding a two-row grid: the radio button's own content sits on top, and a
 * thin bar runs underneath. Both the frame and the bar take their colours from whether the
 * enclosing RadioButton is checked, so a selected tab looks lighter and an unselected one darker.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CutSettingTool.View
{
    public partial class ImportDefaultPage : ContentPage
    {
        /// <summary>
        ///     The control template of the tab-style radio buttons
        /// </summary>
        private sealed partial class TabRadioButtonTemplate
        {
            /// <summary>
            /// Creates a new, unshared element tree on every call. Each radio button that uses the
            /// template gets its own frame, grid and bar.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var frame = new Frame();
                frame.StyleId = "frmRadioTile";
                frame.CornerRadius = 0f;
                frame.Padding = new Thickness(0d);

                // The state and group names must be the ones RadioButton switches to, because
                // VisualStateManager applies states by name. The frame's border matches its
                // background in both states, so no border is visible.
                var checkedState = new VisualState { Name = "Checked" };
                checkedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#F2F2F2") });
                checkedState.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = Color.FromArgb("#F2F2F2") });

                var uncheckedState = new VisualState { Name = "Unchecked" };
                uncheckedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#E2E2E2") });
                uncheckedState.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = Color.FromArgb("#E2E2E2") });

                var group = new VisualStateGroup { Name = "CheckedStates" };
                group.States.Add(checkedState);
                group.States.Add(uncheckedState);

                var list = new VisualStateGroupList();
                list.Add(group);
                VisualStateManager.SetVisualStateGroups(frame, list);

                // The star row takes all the height the content leaves over. The fixed row is
                // exactly 1 unit tall and holds the underline bar.
                var grid = new Grid
                {
                    RowDefinitions = new RowDefinitionCollection(
                        new RowDefinition(GridLength.Star),
                        new RowDefinition(new GridLength(1d))),
                    Padding = new Thickness(0d)
                };

                // Renders whatever the RadioButton supplies as its Content.
                var contentPresenter = new ContentPresenter();
                Grid.SetRow(contentPresenter, 0);
                grid.Children.Add(contentPresenter);

                var boxView = new BoxView();
                Grid.SetRow(boxView, 1);
                boxView.Margin = new Thickness(0d);

                // Finds the nearest RadioButton ancestor and reads its IsChecked value. When
                // checked, the bar takes the frame's checked colour and blends in, so the selected
                // tab shows no line.
                var checkedTrigger = new DataTrigger(typeof(BoxView))
                {
                    Binding = new Binding("IsChecked", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton))),
                    Value = "True"
                };
                checkedTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#F2F2F2") });
                boxView.Triggers.Add(checkedTrigger);

                // When unchecked, the bar turns black and shows as a 1-unit dividing line under
                // the darker tab.
                var uncheckedTrigger = new DataTrigger(typeof(BoxView))
                {
                    Binding = new Binding("IsChecked", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton))),
                    Value = "False"
                };
                uncheckedTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Black });
                boxView.Triggers.Add(uncheckedTrigger);

                grid.Children.Add(boxView);
                frame.Content = grid;
                return frame;
            }
        }
    }
}
