/*
 * Entry point that turns off window restoration through the preference, then hands control to
 * UIKit with AppDelegate as the delegate.
 */
using ObjCRuntime;
using Foundation;
using UIKit;
using Microsoft.Maui.Storage;

namespace CutSettingTool;

public class Program
{
	static void Main(string[] args)
	{
        // ウインドウの復元状態を設定
        Microsoft.Maui.Storage.Preferences.Default.Set("NSQuitAlwaysKeepsWindows", false);
        // アプリケーションを初期化し、アプリケーション デリゲート クラスの名前を渡す
		UIApplication.Main(args, null, typeof(AppDelegate));
	}
}
