/*
 * Scene delegate registered under this name; all behaviour comes from MauiUISceneDelegate.
 */
using Foundation;
using UIKit;

namespace CutSettingTool;
[Register("SceneDelegate")]
public class SceneDelegate : MauiUISceneDelegate
{
}
