// Stand-in for CommunityToolkit.Maui (not served here): only the members the app calls. Popups open on the headless
// host's overlay stack; ShowPopupAsync completes with the value passed to Close.
using System.Reflection;
using System.Windows.Input;
using Headless;

[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]
[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
[assembly: Microsoft.Maui.Controls.XmlnsPrefix("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "toolkit")]

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Returns the builder unchanged in this stub, whereas the toolkit's own method registers
        /// the toolkit's handlers and services on it.
        /// </summary>
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Layouts
{
    /// <summary>Placeholder so the namespace exists; the app only has the <c>using</c>.</summary>
    public static class LayoutsPlaceholder { }
}

namespace CommunityToolkit.Maui.Core
{
    public class PopupClosedEventArgs(object? result, bool wasDismissedByTappingOutsideOfPopup) : EventArgs
    {
        public object? Result { get; } = result;
        public bool WasDismissedByTappingOutsideOfPopup { get; } = wasDismissedByTappingOutsideOfPopup;
    }
}

namespace CommunityToolkit.Maui.Views
{
    using CommunityToolkit.Maui.Core;

    public class Popup : ContentView
    {
        readonly TaskCompletionSource<object?> _result = new();
        public bool CanBeDismissedByTappingOutsideOfPopup { get; set; } = true;
        public Size Size { get; set; }
        public Color? Color { get; set; }
        public event EventHandler<PopupClosedEventArgs>? Closed;
        internal Task<object?> Result => _result.Task;

        public void Close(object? result = null) => Finish(result, false);

        /// <summary>A tap outside the popup, allowed only where the popup says so.</summary>
        internal bool Dismiss()
        {
            if (!CanBeDismissedByTappingOutsideOfPopup) return false;
            Finish(null, true);
            return true;
        }

        void Finish(object? result, bool dismissed)
        {
            if (_result.Task.IsCompleted) return;
            HeadlessHost.Overlays.Remove(this);
            (Parent as Page)?.RemoveLogicalChild(this);
            Closed?.Invoke(this, new PopupClosedEventArgs(result, dismissed));
            _result.TrySetResult(result);
        }
    }

    public static class PopupExtensions
    {
        /// <summary>Shows the popup over <paramref name="page"/>; completes with the value given to Close (null when dismissed).</summary>
        public static Task<object?> ShowPopupAsync(this Page page, Popup popup, CancellationToken token = default)
        {
            // The token is never read in this stub, so cancelling it neither closes the popup nor
            // ends the returned task; the toolkit's version stops waiting when the token is
            // cancelled.
            page.AddLogicalChild(popup);   // radio groups of the popup are found below the page, as on the platform
            HeadlessHost.Overlays.Add(popup);
            return popup.Result;
        }
    }

    /// <summary>A header and a content that is shown only while expanded.</summary>
    public class Expander : ContentView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(IView), typeof(Expander),
            propertyChanged: (b, o, n) => ((Expander)b).Relink(o as Element, n as Element));
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false,
            BindingMode.TwoWay);

        public IView? Header { get => (IView?)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

        void Relink(Element? old, Element? now)
        {
            if (old != null) RemoveLogicalChild(old);
            if (now != null) AddLogicalChild(now);
        }
    }
}

namespace CommunityToolkit.Maui.Behaviors
{
    /// <summary>Runs a command when the attached view raises the named event.</summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        public string? EventName { get => (string?)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
        public ICommand? Command { get => (ICommand?)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object? CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        VisualElement? _view;
        EventInfo? _event;
        Delegate? _handler;

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += ViewBindingContextChanged;
            _event = bindable.GetType().GetEvent(EventName ?? "") ?? throw new ArgumentException($"No event {EventName} on {bindable.GetType().Name}");
            var invoke = GetType().GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic)!;
            _handler = invoke.CreateDelegate(_event.EventHandlerType!, this);
            _event.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            bindable.BindingContextChanged -= ViewBindingContextChanged;
            _event?.RemoveEventHandler(bindable, _handler);
            base.OnDetachingFrom(bindable);
        }

        void ViewBindingContextChanged(object? sender, EventArgs e) => BindingContext = _view?.BindingContext;

        void OnEvent(object? sender, EventArgs e)
        {
            if (Command?.CanExecute(CommandParameter) == true) Command.Execute(CommandParameter);
        }
    }

    /// <summary>Selects the whole text when the entry gets the focus; headless there is no selection to show.</summary>
    public class SelectAllTextBehavior : Behavior<InputView>
    {
        protected override void OnAttachedTo(InputView bindable) { base.OnAttachedTo(bindable); bindable.Focused += Select; }
        protected override void OnDetachingFrom(InputView bindable) { bindable.Focused -= Select; base.OnDetachingFrom(bindable); }
        static void Select(object? sender, FocusEventArgs e)
        {
            if (sender is InputView v) { v.CursorPosition = 0; v.SelectionLength = v.Text?.Length ?? 0; }
        }
    }
}

namespace CommunityToolkit.Maui.Core.Primitives
{
    public record Folder(string Path, string Name);
}

namespace CommunityToolkit.Maui.Storage
{
    using CommunityToolkit.Maui.Core.Primitives;

    public record FolderPickerResult(Folder? Folder, Exception? Exception)
    {
        public bool IsSuccessful => Exception == null;
    }

    public interface IFolderPicker
    {
        Task<FolderPickerResult> PickAsync(string initialPath, CancellationToken cancellationToken = default);
    }

    /// <summary>Presents a folder document picker on the host; the answered path is the folder.</summary>
    public sealed class FolderPicker : IFolderPicker
    {
        public static IFolderPicker Default { get; } = new FolderPicker();

        public async Task<FolderPickerResult> PickAsync(string initialPath, CancellationToken cancellationToken = default)
        {
            var tcs = new TaskCompletionSource<string?>();
            var picker = new UIKit.UIDocumentPickerViewController([UniformTypeIdentifiers.UTTypes.Folder]);
            picker.DidPickDocumentAtUrls += (s, e) => tcs.TrySetResult(e.Urls[0].Path);
            picker.WasCancelled += (s, e) => tcs.TrySetResult(null);
            HeadlessHost.Overlays.Add(picker);
            var path = await tcs.Task;
            return path == null
                ? new FolderPickerResult(null, new OperationCanceledException("Folder picking was cancelled"))
                : new FolderPickerResult(new Folder(path, System.IO.Path.GetFileName(path)), null);
        }
    }
}
