/*
 * Mac Catalyst application delegate that hands MAUI startup to MauiProgram.CreateMauiApp and
 * strips the standard top-level menus from the menu bar.
 */
using Foundation;
using CutSettingTool;
using UIKit;

namespace CutSettingTool;

[Register("AppDelegate")]
public class AppDelegate : MauiUIApplicationDelegate
{
    // アプリケーションを初期化するために必要なその他のメソッド
    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();

	public override void BuildMenu(IUIMenuBuilder builder)
	{
		// The base menus are built first so the removals below have entries to act on. Afterwards
		// the system is asked to rebuild the menu so the change shows.
		base.BuildMenu(builder);

		// 親メニューの削除
		builder.RemoveMenu(UIMenuIdentifier.File.GetConstant());          // ファイルメニュー
		builder.RemoveMenu(UIMenuIdentifier.Edit.GetConstant());          // 編集メニュー
		builder.RemoveMenu(UIMenuIdentifier.Format.GetConstant());        // 書式メニュー
		builder.RemoveMenu(UIMenuIdentifier.View.GetConstant());          // 表示メニュー
		builder.RemoveMenu(UIMenuIdentifier.Window.GetConstant());        // ウインドウメニュー
		builder.RemoveMenu(UIMenuIdentifier.Help.GetConstant());          // ヘルプメニュー

		// メニューを更新
		builder.System.SetNeedsRebuild();
	}
}
