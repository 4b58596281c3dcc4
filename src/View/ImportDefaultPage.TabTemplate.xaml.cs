using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CutSettingTool.View
{
    public partial class ImportDefaultPage : ContentPage
    {
        /// <summary>
        ///     LoadDataTemplate
        /// </summary>
        private sealed partial class dq
        {
            /// <summary>
            /// Builds a new tile tree on each call. The RadioButton lookups below only resolve when
            /// the tile sits inside a RadioButton.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var frame2 = new Frame();
                frame2.StyleId = "aaa";
                frame2.CornerRadius = 0f;
                frame2.Padding = new Thickness(0d);

                // The group and state names must match the RadioButton's own visual state names,
                // or the colours never switch. Border and background share one colour, so the tile
                // shows no outline.
                var visualState = new VisualState { Name = "Checked" };
                visualState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#F2F2F2") });
                visualState.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = Color.FromArgb("#F2F2F2") });

                var visualState1 = new VisualState { Name = "Unchecked" };
                visualState1.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#E2E2E2") });
                visualState1.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = Color.FromArgb("#E2E2E2") });

                var group = new VisualStateGroup { Name = "CheckedStates" };
                group.States.Add(visualState);
                group.States.Add(visualState1);

                var list = new VisualStateGroupList();
                list.Add(group);
                VisualStateManager.SetVisualStateGroups(frame2, list);

                // The top row fills the tile. The bottom row is fixed at 1 unit high for the
                // underline.
                var grid = new Grid
                {
                    RowDefinitions = new RowDefinitionCollection(
                        new RowDefinition(GridLength.Star),
                        new RowDefinition(new GridLength(1d))),
                    Padding = new Thickness(0d)
                };

                var contentPresenter = new ContentPresenter();
                Grid.SetRow(contentPresenter, 0);
                grid.Children.Add(contentPresenter);

                var boxView = new BoxView();
                Grid.SetRow(boxView, 1);
                boxView.Margin = new Thickness(0d);

                // When checked, the line takes the tile's #F2F2F2 and blends in. When unchecked,
                // it turns black under the #E2E2E2 tile.
                var dataTrigger = new DataTrigger(typeof(BoxView))
                {
                    Binding = new Binding("IsChecked", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton))),
                    Value = "True"
                };
                dataTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#F2F2F2") });
                boxView.Triggers.Add(dataTrigger);

                var dataTrigger1 = new DataTrigger(typeof(BoxView))
                {
                    Binding = new Binding("IsChecked", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton))),
                    Value = "False"
                };
                dataTrigger1.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Black });
                boxView.Triggers.Add(dataTrigger1);

                grid.Children.Add(boxView);
                frame2.Content = grid;
                return frame2;
            }
        }
    }
}
