/*
 * Lets the user pick a single folder and returns its path, or null on cancel. On Mac Catalyst 13
 * or later it shows a UIDocumentPickerViewController restricted to folders and awaits a
 * TaskCompletionSource that the pick or cancel events complete. Elsewhere it falls back to the
 * CommunityToolkit.Maui FolderPicker, starting at iniPath. While shown, the picker is held in the
 * static _picker field, and CleanupPicker clears it after any outcome.
 */
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Storage;
using System;
using UIKit;
using UniformTypeIdentifiers;


namespace CutSettingTool.Common;

public static class FolderPickerService
{
    /// <summary>
    /// Shared by all calls, so a second call made before the first finishes replaces this reference
    /// with a new picker.
    /// </summary>
    private static UIDocumentPickerViewController? _picker;
    public static async Task<string?> PickFolderAsync(string iniPath, CancellationToken cancellationToken = default)
    {
        // The fallback runs when the app is not on Mac Catalyst 13 or later, and only this path
        // uses iniPath and cancellationToken. A failed result or a null folder returns null.
        if (!OperatingSystem.IsMacCatalystVersionAtLeast(13)) 
        {
            var fpRet = await FolderPicker.Default.PickAsync(iniPath, cancellationToken);
            if (fpRet.IsSuccessful && fpRet.Folder != null)
            {
                return fpRet.Folder.Path;
            }
            return null;
        }

        // UIDocumentPickerViewControllerを使用してフォルダ選択
        return await PickFolderWithUIDocumentPicker();
    }

    private static async Task<string?> PickFolderWithUIDocumentPicker()
    {
        var tcs = new TaskCompletionSource<string?>();

        _picker = new UIDocumentPickerViewController(new[] { UniformTypeIdentifiers.UTTypes.Folder });
        _picker.AllowsMultipleSelection = false;

        // フォルダ選択完了イベント
        _picker.DidPickDocumentAtUrls += (sender, e) =>
        {
            // Only the first URL is used. A null or empty array is treated like a cancel.
            if (e.Urls != null && e.Urls.Length > 0)
            {
                // 選択されたフォルダのパス
                tcs.TrySetResult(e.Urls[0].Path);
            }
            else
            {
                // 選択がキャンセルされた
                tcs.TrySetResult(null);
            }

            // リソース解放
            CleanupPicker();
        };

        // 単一フォルダ選択UIDocumentPickerViewControllerの旧バージョン向けのイベント
        _picker.DidPickDocument += (sender, e) =>
        {
            if (e.Url is not null)
            {
                tcs.TrySetResult(e.Url.Path);
            }
            else
            {
                tcs.TrySetResult(null);
            }
            CleanupPicker();
        };

        // キャンセルイベント
        _picker.WasCancelled += (sender, e) =>
        {
            tcs.TrySetResult(null);
            CleanupPicker();
        };

        // ピッカーを表示
        var window = UIApplication.SharedApplication.ConnectedScenes
            .OfType<UIWindowScene>()
            .FirstOrDefault()?.KeyWindow;

        var currentViewController = window?.RootViewController;
        // Presents from the topmost controller in the modal chain rather than from the root.
        while (currentViewController?.PresentedViewController != null)
        {
            currentViewController = currentViewController.PresentedViewController;
        }

        // Without a key window or root controller nothing can be presented, so the caller is told
        // instead of waiting for a picker that never shows.
        if (currentViewController == null)
        {
            // Clears the static field before throwing, so no picker stays referenced after the
            // failure.
            CleanupPicker();
            throw new InvalidOperationException("No window to present the folder picker from.");
        }
        currentViewController.PresentViewController(_picker, true, null);

        return await tcs.Task;
    }

    private static void CleanupPicker()
    {
        if (_picker != null)
        {
            _picker.DidPickDocument -= null;
            _picker.WasCancelled -= null;
            _picker = null;
        }
    }

}
