/*
 * Lets the user choose where a file is saved and returns the chosen path asynchronously, using the
 * UIKit document picker in export mode. A placeholder file is made in the temp folder and handed
 * to UIDocumentPickerViewController. The picker's pick or cancel event then completes a
 * TaskCompletionSource that the caller awaits. PresentPicker shows the picker from the topmost
 * presented view controller.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Foundation;
using UIKit;

namespace CutSettingTool.Common;

public static class FileSavePickerService
{
    /// <summary>
    /// ファイル保存ダイアログを表示し、選択したパスを返す（キャンセル時は null）
    /// </summary>
    public static async Task<string?> SaveFileAsync(string suggestedFileName, string[] allowedExtensions)
    {
        return await ShowSaveFileDialogWithUIDocumentPicker(suggestedFileName, allowedExtensions);
    }

    private static async Task<string?> ShowSaveFileDialogWithUIDocumentPicker(string suggestedFileName, string[] allowedExtensions)
    {
        // Completed by whichever picker event fires first. TrySetResult makes any later event a
        // no-op.
        var tcs = new TaskCompletionSource<string?>();

        // 一時フォルダに保存用の空ファイルを用意
        var tempFilePath = Path.Combine(Path.GetTempPath(), suggestedFileName);
        // An existing temp file of the same name keeps its contents and is exported as is. Only a
        // missing file is created empty.
        if (!File.Exists(tempFilePath))
        {
            File.WriteAllText(tempFilePath, "");
        }

        var fileUrl = NSUrl.FromFilename(tempFilePath);
        var picker = new UIDocumentPickerViewController(new[] { fileUrl }, UIDocumentPickerMode.ExportToService)
        {
            ShouldShowFileExtensions = true
        };

        // 保存先選択完了イベント
        picker.DidPickDocumentAtUrls += (sender, e) =>
        {
            // Returns only the first picked URL's path. A null or empty list gives null, the same
            // as cancelling.
            tcs.TrySetResult(e.Urls?.FirstOrDefault()?.Path);
        };

        // キャンセルイベント
        picker.WasCancelled += (sender, e) =>
        {
            tcs.TrySetResult(null);
        };

        PresentPicker(picker);

        return await tcs.Task;
    }

    private static void PresentPicker(UIViewController picker)
    {
        var window = UIApplication.SharedApplication.ConnectedScenes
            .OfType<UIWindowScene>()
            .FirstOrDefault()?.KeyWindow;

        var currentViewController = window?.RootViewController;
        // Walks the modal chain so the picker is presented from the topmost controller rather than
        // the root.
        while (currentViewController?.PresentedViewController != null)
        {
            currentViewController = currentViewController.PresentedViewController;
        }

        // Without a key window or root controller nothing can be presented, so the caller is told
        // instead of waiting for a picker that never shows.
        if (currentViewController == null)
        {
            throw new InvalidOperationException("No window to present the save picker from.");
        }
        currentViewController.PresentViewController(picker, true, null);
    }
}
