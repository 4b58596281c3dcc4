/*
 * Shows the Mac Catalyst system colour picker and exposes the user's choice as a task.
 * PickColorAsync can preset the picker from a MAUI colour. It then presents the picker over the
 * root view controller of the key window in the first connected window scene. It returns the task
 * of a TaskCompletionSource, which the nested delegate completes when the picker reports that it
 * has finished. If no view controller is found, the task completes at once with null.
 */
using CutSettingTool.Interface;
using Microsoft.Maui.Graphics;

namespace CutSettingTool.Platforms.MacCatalyst
{
    internal class ColorPickerService : IColorPickerService
    {
        public Task<Color> PickColorAsync(Color? defaultColor = null)
        {
            var tcs = new TaskCompletionSource<Color>();

            // UIColorPickerViewControllerの作成
            var colorPicker = new UIKit.UIColorPickerViewController();
            if (defaultColor != null)
            {
                // デフォルト色の設定
                // MAUI colour channels are already 0 to 1, the same range UIColor expects, so they
                // are passed through unscaled.
                colorPicker.SelectedColor = UIKit.UIColor.FromRGBA(
                    defaultColor.Red,
                    defaultColor.Green,
                    defaultColor.Blue,
                    defaultColor.Alpha);
            }

            // プレゼンテーションスタイルを設定（任意）
            colorPicker.ModalPresentationStyle = UIKit.UIModalPresentationStyle.Popover;

            // デリゲートの設定
            colorPicker.Delegate = new ColorPickerDelegate(colorPicker, tcs);

            // 現在のウィンドウシーンとキーウィンドウを取得
            var keyWindow = UIKit.UIApplication.SharedApplication
                .ConnectedScenes
                .OfType<UIKit.UIWindowScene>()
                .FirstOrDefault()?.Windows
                .FirstOrDefault(w => w.IsKeyWindow);

            // ルートビューコントローラーを取得
            var viewController = keyWindow?.RootViewController;

            if (viewController != null)
            {
                // カラーピッカーを表示
                viewController.PresentViewController(colorPicker, true, null);
            }
            else
            {
                // Completing the task right away keeps awaiting callers from waiting forever when
                // nothing can present the picker.
                tcs.SetResult(null!);
            }

            return tcs.Task;
        }

        // UIColorPickerViewControllerDelegate の実装
        private class ColorPickerDelegate : UIKit.UIColorPickerViewControllerDelegate
        {
            private readonly UIKit.UIColorPickerViewController _controller;
            private readonly TaskCompletionSource<Color> _tcs;

            public ColorPickerDelegate(UIKit.UIColorPickerViewController controller, TaskCompletionSource<Color> tcs)
            {
                _controller = controller;
                _tcs = tcs;
            }

            public override void DidFinish(UIKit.UIColorPickerViewController controller)
            {
                var selectedColor = controller.SelectedColor;
                // TrySetResult ignores a second finish call instead of throwing. Components are
                // read in order as red, green and blue, and alpha defaults to 1 when only three
                // are present. For example, components (0.2, 0.4, 0.6) give an opaque colour.
                _tcs.TrySetResult(Color.FromRgba(
                    selectedColor.CGColor.Components[0],
                    selectedColor.CGColor.Components[1],
                    selectedColor.CGColor.Components[2],
                    selectedColor.CGColor.Components.Length > 3 ? selectedColor.CGColor.Components[3] : 1));
            }
        }
    }
}
