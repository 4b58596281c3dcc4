// Stand-in for the Mac Catalyst platform (ObjCRuntime, Foundation, UniformTypeIdentifiers, CoreGraphics, UIKit and the
// Apple-only Microsoft.Maui delegates). Only the members the app calls. Presented controllers (action sheets, alerts,
// document and colour pickers) go on the headless host's overlay stack, where commands answer them.
using Headless;

namespace ObjCRuntime
{
    /// <summary>Placeholder: the app only has the <c>using</c>.</summary>
    public static class Runtime { }
}

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute(string name) : Attribute { public string Name { get; } = name; }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class ExportAttribute(string selector) : Attribute { public string Selector { get; } = selector; }

    public class NSObject { }

    public class NSString(string value) : NSObject { public override string ToString() => value; }

    public class NSUrl : NSObject
    {
        public string? Path { get; private init; }
        public static NSUrl FromFilename(string path) => new() { Path = System.IO.Path.GetFullPath(path) };
        /// <summary>
        /// ToString gives the plain file path here, unlike Foundation, where an NSUrl prints as its
        /// URL string with the file scheme.
        /// </summary>
        public override string? ToString() => Path;
    }
}

namespace UniformTypeIdentifiers
{
    public class UTType(string identifier) : Foundation.NSObject { public string Identifier { get; } = identifier; }

    public static class UTTypes
    {
        public static UTType Folder { get; } = new("public.folder");
        public static UTType Item { get; } = new("public.item");
        public static UTType Data { get; } = new("public.data");
    }
}

namespace CoreGraphics
{
    public class CGColor(params nfloat[] components) { public nfloat[] Components { get; } = components; }
}

namespace UIKit
{
    using Foundation;

    public enum UIModalPresentationStyle { Automatic = -2, FullScreen = 0, Popover = 7 }
    public enum UIAlertControllerStyle { ActionSheet = 0, Alert = 1 }
    public enum UIAlertActionStyle { Default = 0, Cancel = 1, Destructive = 2 }
    public enum UIDocumentPickerMode { Import = 0, Open = 1, ExportToService = 2, MoveToService = 3 }

    public class UIResponder : NSObject { }

    public class UIColor : NSObject
    {
        public CoreGraphics.CGColor CGColor { get; }
        UIColor(nfloat r, nfloat g, nfloat b, nfloat a) => CGColor = new CoreGraphics.CGColor(r, g, b, a);
        public static UIColor FromRGBA(nfloat red, nfloat green, nfloat blue, nfloat alpha) => new(red, green, blue, alpha);
        public static UIColor Clear { get; } = new(0, 0, 0, 0);
    }

    public class UIViewController : UIResponder
    {
        public UIModalPresentationStyle ModalPresentationStyle { get; set; } = UIModalPresentationStyle.Automatic;
        public UIViewController? PresentedViewController { get; private set; }
        public UIViewController? PresentingViewController { get; private set; }

        /// <summary>Puts the controller on the host's overlay stack; a command answers it.</summary>
        public virtual void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action? completionHandler)
        {
            PresentedViewController = viewControllerToPresent;
            viewControllerToPresent.PresentingViewController = this;
            // Nothing is drawn and no animation runs: the controller only joins the host's overlay
            // stack. The completion handler is called at once, before this method returns, whereas
            // UIKit calls it later, after the presentation has finished.
            HeadlessHost.Overlays.Add(viewControllerToPresent);
            completionHandler?.Invoke();
        }

        public virtual void DismissViewController(bool animated, Action? completionHandler)
        {
            var shown = PresentedViewController ?? this;
            if (shown.PresentingViewController is { } parent) parent.PresentedViewController = null;
            shown.PresentingViewController = null;
            HeadlessHost.Overlays.Remove(shown);
            completionHandler?.Invoke();
        }
    }

    public class UIAlertAction : NSObject
    {
        public string Title { get; private init; } = "";
        public UIAlertActionStyle Style { get; private init; }
        internal Action<UIAlertAction>? Handler { get; private init; }
        public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction>? handler) =>
            new() { Title = title, Style = style, Handler = handler };
    }

    public class UIAlertController : UIViewController
    {
        public string? Title { get; private init; }
        public string? Message { get; private init; }
        public UIAlertControllerStyle PreferredStyle { get; private init; }
        public List<UIAlertAction> Actions { get; } = [];
        public static UIAlertController Create(string? title, string? message, UIAlertControllerStyle preferredStyle) =>
            new() { Title = title, Message = message, PreferredStyle = preferredStyle };
        public void AddAction(UIAlertAction action) => Actions.Add(action);

        /// <summary>What a tap on an action does: the controller goes away, then the action's handler runs.</summary>
        internal void Choose(UIAlertAction action)
        {
            DismissViewController(true, null);
            action.Handler?.Invoke(action);
        }
    }

    public class UIDocumentPickedAtUrlsEventArgs(NSUrl[] urls) : EventArgs { public NSUrl[] Urls { get; } = urls; }
    public class UIDocumentPickedEventArgs(NSUrl url) : EventArgs { public NSUrl Url { get; } = url; }

    public class UIDocumentPickerViewController : UIViewController
    {
        public UIDocumentPickerMode Mode { get; }
        public NSUrl[] ExportUrls { get; } = [];
        public UniformTypeIdentifiers.UTType[] ContentTypes { get; } = [];
        public bool ShouldShowFileExtensions { get; set; }
        public bool AllowsMultipleSelection { get; set; }
        public event EventHandler<UIDocumentPickedAtUrlsEventArgs>? DidPickDocumentAtUrls;
        public event EventHandler<UIDocumentPickedEventArgs>? DidPickDocument;
        public event EventHandler? WasCancelled;

        public UIDocumentPickerViewController(NSUrl[] urls, UIDocumentPickerMode mode) { ExportUrls = urls; Mode = mode; }
        public UIDocumentPickerViewController(UniformTypeIdentifiers.UTType[] contentTypes) { ContentTypes = contentTypes; Mode = UIDocumentPickerMode.Open; }

        /// <summary>The user picked <paramref name="path"/>; an export copies its file there, as the system picker does.</summary>
        internal void Pick(string path)
        {
            path = System.IO.Path.GetFullPath(path);
            if (Mode == UIDocumentPickerMode.ExportToService && ExportUrls.Length > 0)
            {
                if (Directory.Exists(path)) path = System.IO.Path.Combine(path, System.IO.Path.GetFileName(ExportUrls[0].Path!));
                File.Copy(ExportUrls[0].Path!, path, true);
            }
            DismissViewController(true, null);
            var url = NSUrl.FromFilename(path);
            DidPickDocumentAtUrls?.Invoke(this, new UIDocumentPickedAtUrlsEventArgs([url]));
            DidPickDocument?.Invoke(this, new UIDocumentPickedEventArgs(url));
        }

        internal void Cancel()
        {
            DismissViewController(true, null);
            WasCancelled?.Invoke(this, EventArgs.Empty);
        }
    }

    public class UIColorPickerViewControllerDelegate : NSObject
    {
        public virtual void DidFinish(UIColorPickerViewController viewController) { }
    }

    public class UIColorPickerViewController : UIViewController
    {
        public UIColor SelectedColor { get; set; } = UIColor.FromRGBA(1, 1, 1, 1);
        public UIColorPickerViewControllerDelegate? Delegate { get; set; }

        internal void Finish(UIColor? color)
        {
            if (color != null) SelectedColor = color;
            DismissViewController(true, null);
            Delegate?.DidFinish(this);
        }
    }

    /// <summary>A platform window of the host; one per MAUI window.</summary>
    public class UIWindow : UIResponder
    {
        /// <summary>
        /// Every window starts with a fresh root controller in this stub, so callers never see
        /// null. A new UIKit window has no root controller until one is assigned.
        /// </summary>
        public UIViewController? RootViewController { get; set; } = new();
        public bool IsKeyWindow => HeadlessHost.KeyWindow?.PlatformWindow == this;
    }

    public class UIScene : UIResponder { }

    public class UIWindowScene : UIScene
    {
        public UIWindow[] Windows => HeadlessHost.OpenWindows.Select(w => w.PlatformWindow).ToArray();
        public UIWindow? KeyWindow => HeadlessHost.KeyWindow?.PlatformWindow;
    }

    public interface IUIApplicationDelegate { }

    public class UIApplication : UIResponder
    {
        public static UIApplication SharedApplication { get; } = new();
        static readonly UIWindowScene Scene = new();
        public UIWindow? KeyWindow => Scene.KeyWindow;
        public UIWindow[] Windows => Scene.Windows;
        public UIScene[] ConnectedScenes => [Scene];

        /// <summary>Runs the app headless: the host builds the app and reads commands from standard input.</summary>
        public static void Main(string[]? args, string? principalClassName, Type delegateClass) => HeadlessHost.Run(delegateClass);
    }

    /// <summary>
    /// SetNeedsRebuild does nothing in this stub, so no menu is ever rebuilt. In UIKit it asks the
    /// system to rebuild the menus, which calls the application delegate's BuildMenu again.
    /// </summary>
    public class UIMenuSystem { public void SetNeedsRebuild() { } }

    public interface IUIMenuBuilder
    {
        UIMenuSystem System { get; }
        void RemoveMenu(NSString identifier);
    }

    public enum UIMenuIdentifier { File, Edit, Format, View, Window, Help }

    public static class UIMenuIdentifierExtensions
    {
        public static NSString GetConstant(this UIMenuIdentifier self) => new("com.apple.menu." + self.ToString().ToLowerInvariant());
    }
}

namespace Microsoft.Maui
{
    /// <summary>Stand-in for the Mac application delegate: the host calls CreateMauiApp and BuildMenu.</summary>
    public abstract class MauiUIApplicationDelegate : UIKit.UIResponder, UIKit.IUIApplicationDelegate, IPlatformApplication
    {
        protected abstract MauiApp CreateMauiApp();
        internal MauiApp Create() => CreateMauiApp();
        public virtual void BuildMenu(UIKit.IUIMenuBuilder builder) { }
        public IServiceProvider Services { get; internal set; } = null!;
        public IApplication Application { get; internal set; } = null!;
    }

    public class MauiUISceneDelegate : UIKit.UIResponder { }
}

namespace Microsoft.Maui.Handlers
{
    /// <summary>On the Mac a handler's PlatformView is a UIView with a BackgroundColor; here there is no native view.</summary>
    public static class HeadlessPlatformViewExtensions
    {
        extension(object view)
        {
            public UIKit.UIColor? BackgroundColor { get => null; set { } }
        }
    }
}
