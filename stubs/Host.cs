// Headless host: stands in for the Mac Catalyst application loop and the renderer. UIApplication.Main comes here: it runs
// the app's MauiProgram, opens its windows (Shell content realised, Appearing sent), prints the key window as text and
// carries out typed commands from standard input (see the README for the command language).
using System.Collections;
using System.Collections.Concurrent;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using UIKit;

namespace Headless;

public sealed class HostWindow(Window window, IServiceScope scope)
{
    public Window Window { get; } = window;
    public UIWindow PlatformWindow { get; } = new();
    internal IServiceScope Scope { get; } = scope;
}

/// <summary>One UI loop on the thread that reads the commands.</summary>
public sealed class HeadlessDispatcher : IDispatcher
{
    readonly BlockingCollection<Action> _queue = new();
    readonly Thread _uiThread = Thread.CurrentThread;
    internal int Outstanding;
    public bool IsDispatchRequired => Thread.CurrentThread != _uiThread;
    public bool Dispatch(Action action) { _queue.Add(action); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Timer? timer = null;
        timer = new Timer(_ => { timer!.Dispose(); Dispatch(action); }, null, delay, Timeout.InfiniteTimeSpan);
        return true;
    }
    public IDispatcherTimer CreateTimer() => new HeadlessTimer(this);
    internal bool TryTake(out Action? action, int milliseconds) => _queue.TryTake(out action, milliseconds);

    sealed class HeadlessTimer(HeadlessDispatcher dispatcher) : IDispatcherTimer
    {
        Timer? _timer;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => _timer != null;
        public event EventHandler? Tick;
        public void Start() { Stop(); _timer = new Timer(_ => dispatcher.Dispatch(Fire), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan); }
        public void Stop() { _timer?.Dispose(); _timer = null; }
        void Fire() { if (!IsRunning) return; if (!IsRepeating) Stop(); Tick?.Invoke(this, EventArgs.Empty); }
    }
}

/// <summary>Brings await continuations back to the UI loop and counts running async void handlers.</summary>
sealed class HostSynchronizationContext(HeadlessDispatcher dispatcher) : SynchronizationContext
{
    public override void Post(SendOrPostCallback d, object? state) => dispatcher.Dispatch(() => d(state));
    public override SynchronizationContext CreateCopy() => this;
    public override void OperationStarted() => Interlocked.Increment(ref dispatcher.Outstanding);
    public override void OperationCompleted() => Interlocked.Decrement(ref dispatcher.Outstanding);
}

sealed class HostDispatcherProvider(HeadlessDispatcher dispatcher) : IDispatcherProvider
{
    /// <summary>
    /// Returns the one UI dispatcher for every thread, including worker threads, whereas MAUI's
    /// provider gives null on a thread that has no dispatcher.
    /// </summary>
    public IDispatcher? GetForCurrentThread() => dispatcher;
}

/// <summary>Opens, activates and closes windows for Application.OpenWindow, CloseWindow, ActivateWindow and Quit.</summary>
sealed class HeadlessApplicationHandler : ApplicationHandler
{
    static readonly CommandMapper<IApplication, ApplicationHandler> Commands = new(CommandMapper)
    {
        ["OpenWindow"] = (h, app, arg) => HeadlessHost.Dispatcher.Dispatch(() => HeadlessHost.Open(((OpenWindowRequest)arg!).State)),
        ["CloseWindow"] = (h, app, arg) => HeadlessHost.Close((IWindow)arg!),
        ["ActivateWindow"] = (h, app, arg) => HeadlessHost.Activate(HeadlessHost.OpenWindows.First(w => w.Window == arg)),
        ["Terminate"] = (h, app, arg) => HeadlessHost.Terminate(),
    };
    public HeadlessApplicationHandler() : base(null, Commands) { }
    protected override object CreatePlatformElement() => UIApplication.SharedApplication;
}

sealed class HeadlessWindowHandler(UIWindow window) : WindowHandler
{
    protected override object CreatePlatformElement() => window;
}

sealed class MenuBuilder : IUIMenuBuilder
{
    public UIMenuSystem System { get; } = new();
    /// <summary>
    /// Ignores the identifier and removes nothing, unlike UIKit's menu builder, which takes the
    /// menu with that identifier out of the menu bar.
    /// </summary>
    public void RemoveMenu(Foundation.NSString identifier) { }
}

public static class HeadlessHost
{
    /// <summary>Popups, alert controllers and pickers in the order they were shown; the last one is on top.</summary>
    public static List<object> Overlays { get; } = [];
    public static List<HostWindow> OpenWindows { get; } = [];
    public static HostWindow? KeyWindow { get; private set; }
    internal static HeadlessDispatcher Dispatcher { get; private set; } = null!;

    static IServiceProvider _services = null!;
    static IApplication _app = null!;
    static bool _exit;
    static readonly TextWriter Out = Console.Out;
    static readonly bool Auto = Environment.GetEnvironmentVariable("HEADLESS_AUTO") != "0";
    static readonly bool Timing = Environment.GetEnvironmentVariable("HEADLESS_TIMING") == "1";
    static readonly int SettleMs = int.TryParse(Environment.GetEnvironmentVariable("HEADLESS_SETTLE_MS"), out var ms) ? ms : 500;
    static readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> Realised = new();

    public static void Run(Type delegateType)
    {
        Dispatcher = new HeadlessDispatcher();
        SynchronizationContext.SetSynchronizationContext(new HostSynchronizationContext(Dispatcher));
        DispatcherProvider.SetCurrent(new HostDispatcherProvider(Dispatcher));
        try
        {
            var del = (MauiUIApplicationDelegate)Activator.CreateInstance(delegateType)!;
            IPlatformApplication.Current = del;
            var mauiApp = del.Create();
            _services = del.Services = mauiApp.Services;
            _app = del.Application = _services.GetRequiredService<IApplication>();
            var handler = new HeadlessApplicationHandler();
            handler.SetMauiContext(new MauiContext(_services));
            ((Application)_app).Handler = handler;
            del.BuildMenu(new MenuBuilder());
            Open(null);
        }
        catch (Exception ex)
        {
            Out.WriteLine($"! {ex.GetType().Name}: {ex.Message}");
            Out.WriteLine("= exit");
            return;
        }
        Settle();
        if (Auto) Print();
        string? line;
        while (!_exit && (line = Console.ReadLine()) != null)
        {
            if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith('#')) continue;
            Out.WriteLine("> " + line);
            try { Execute(line.Trim()); }
            catch (TargetInvocationException ex) when (ex.InnerException != null) { Out.WriteLine($"! {ex.InnerException.GetType().Name}: {ex.InnerException.Message}"); }
            catch (Exception ex) { Out.WriteLine($"! {ex.GetType().Name}: {ex.Message}"); }
            Settle();
            if (Auto && !_exit) Print();
        }
        Out.WriteLine("= exit");
    }

    // ---- windows ----

    internal static void Open(IPersistedState? state)
    {
        var scope = _services.CreateScope();
        var context = new MauiContext(scope.ServiceProvider);
        foreach (var service in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>()) service.Initialize(scope.ServiceProvider);
        var window = (Window)_app.CreateWindow(state == null ? new ActivationState(context) : new ActivationState(context, state));
        var hostWindow = new HostWindow(window, scope);
        var handler = new HeadlessWindowHandler(hostWindow.PlatformWindow);
        handler.SetMauiContext(context);
        window.Handler = handler;
        OpenWindows.Add(hostWindow);
        TopPage(hostWindow);
        ((IWindow)window).Created();
        Activate(hostWindow);
    }

    internal static void Activate(HostWindow window)
    {
        if (KeyWindow == window) return;
        if (KeyWindow?.Window.IsActivated == true) ((IWindow)KeyWindow.Window).Deactivated();
        KeyWindow = window;
        ((IWindow)window.Window).Activated();
    }

    internal static void Close(IWindow window)
    {
        var hostWindow = OpenWindows.FirstOrDefault(w => w.Window == window);
        if (hostWindow == null) return;
        OpenWindows.Remove(hostWindow);
        if (KeyWindow == hostWindow)
        {
            KeyWindow = null;
            if (hostWindow.Window.IsActivated) window.Deactivated();
        }
        Overlays.RemoveAll(o => o is Popup p && p.Window == window);
        // A Shell passes Disappearing only to a current page it knows; headless it has none, so its content is told here.
        if (hostWindow.Window.Page is Shell && TopPage(hostWindow) is { } content) content.SendDisappearing();
        window.Destroying();
        hostWindow.Scope.Dispose();
        if (OpenWindows.Count == 0) _exit = true;
        else if (KeyWindow == null) Activate(OpenWindows[^1]);
    }

    internal static void Terminate()
    {
        foreach (var window in OpenWindows.AsEnumerable().Reverse().ToList()) Close(window.Window);
        _exit = true;
    }

    /// <summary>The top page of a window: its modal stack, else its page; a Shell's content is realised as the renderer would.</summary>
    static Page? TopPage(HostWindow window)
    {
        var page = window.Window.Navigation.ModalStack.LastOrDefault() ?? window.Window.Page;
        if (page is Shell shell && shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
        {
            page = content.GetOrCreateContent();
            if (!page.IsPlatformEnabled)
            {
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
        }
        return page;
    }

    // ---- the UI loop ----

    static void Settle()
    {
        var watch = Stopwatch.StartNew();
        var idle = Stopwatch.StartNew();
        while (true)
        {
            if (Dispatcher.TryTake(out var action, 5))
            {
                try { action!(); }
                catch (Exception ex) { Out.WriteLine($"! unhandled: {ex.GetType().Name}: {ex.Message}"); }
                idle.Restart();
                continue;
            }
            var waitsForUser = Overlays.Count > 0;
            if (idle.ElapsedMilliseconds >= 30 && (Volatile.Read(ref Dispatcher.Outstanding) <= 0 || waitsForUser)) break;
            if (idle.ElapsedMilliseconds >= SettleMs) break;
        }
        if (Timing) Out.WriteLine($"= settled in {watch.ElapsedMilliseconds} ms");
    }

    // ---- commands ----

    static void Execute(string line)
    {
        var (verb, rest) = Split(line);
        switch (verb)
        {
            case "show": if (!Auto) Print(); break;
            case "tap": Tap(Find(Token(ref rest))); break;
            case "type":
            {
                var target = Find(Token(ref rest));
                var text = rest is "\"\"" ? "" : rest;
                if (target is not InputView input) throw new InvalidOperationException($"{Name(target)} takes no text");
                Refuse(input);
                ((IView)input).IsFocused = true;
                // Sets the whole text at once, so TextChanged fires one time with the final value,
                // whereas typing on a device fires it once for each keystroke.
                input.Text = text;
                ((IView)input).IsFocused = false;
                (input as Entry)?.SendCompleted();
                break;
            }
            case "check":
            {
                var target = Find(Token(ref rest));
                var on = rest != "off";
                if (target is VisualElement v) Refuse(v);
                switch (target)
                {
                    case CheckBox c: c.IsChecked = on; break;
                    case RadioButton r: r.IsChecked = on; break;
                    case Switch s: s.IsToggled = on; break;
                    default: throw new InvalidOperationException($"{Name(target)} cannot be checked");
                }
                break;
            }
            case "pick":
            {
                if (Find(Token(ref rest)) is not Picker picker) throw new InvalidOperationException("not a picker");
                Refuse(picker);
                var items = PickerItems(picker);
                var index = items.IndexOf(rest);
                picker.SelectedIndex = index >= 0 ? index : int.Parse(rest);
                break;
            }
            case "move":
            {
                if (Find(Token(ref rest)) is not ReorderableItemsView view || view.ItemsSource is not IList list) throw new InvalidOperationException("not a reorderable list");
                int from = int.Parse(Token(ref rest)), to = int.Parse(Token(ref rest));
                var move = list.GetType().GetMethod("Move", [typeof(int), typeof(int)]);
                if (move != null) move.Invoke(list, [from, to]);
                else { var item = list[from]; list.RemoveAt(from); list.Insert(to, item); }
                view.SendReorderCompleted();
                break;
            }
            case "choose":
            {
                if (Overlays.LastOrDefault() is not UIAlertController alert) throw new InvalidOperationException("no sheet or alert is open");
                rest = rest.Trim('"');
                var action = alert.Actions.FirstOrDefault(a => a.Title == rest)
                    ?? (int.TryParse(rest, out var i) && i >= 0 && i < alert.Actions.Count ? alert.Actions[i] : throw new ArgumentException($"no action '{rest}'"));
                alert.Choose(action);
                break;
            }
            case "answer":
                switch (Overlays.LastOrDefault())
                {
                    case UIDocumentPickerViewController picker: if (rest == "cancel") picker.Cancel(); else picker.Pick(rest); break;
                    case UIColorPickerViewController picker:
                        picker.Finish(rest == "cancel" ? null : ToUIColor(Color.FromArgb(rest)));
                        break;
                    default: throw new InvalidOperationException("no picker is open");
                }
                break;
            case "close":
                if (TopPopup() is { } popup) { if (!popup.Dismiss()) throw new InvalidOperationException("this popup cannot be dismissed"); }
                else if (Overlays.LastOrDefault() is { } and not Popup) throw new InvalidOperationException("answer the open sheet or picker first");
                else if (KeyWindow != null) ((Application)_app).CloseWindow(KeyWindow.Window);
                break;
            case "window": Activate(OpenWindows[int.Parse(rest)]); break;
            case "wait": Thread.Sleep(int.Parse(rest)); break;
            case "quit": ((Application)_app).Quit(); break;
            default: throw new ArgumentException($"unknown command '{verb}'");
        }
    }

    static UIColor ToUIColor(Color c) => UIColor.FromRGBA(c.Red, c.Green, c.Blue, c.Alpha);

    static (string, string) Split(string line)
    {
        var rest = line;
        var verb = Token(ref rest);
        return (verb, rest);
    }

    /// <summary>Takes the first word (or a "quoted text") off <paramref name="rest"/>.</summary>
    static string Token(ref string rest)
    {
        rest = rest.TrimStart();
        string token;
        if (rest.StartsWith('"') && rest.IndexOf('"', 1) is var end and > 0)
        {
            token = rest[1..end];
            rest = rest[(end + 1)..];
        }
        else
        {
            var space = rest.IndexOf(' ');
            token = space < 0 ? rest : rest[..space];
            rest = space < 0 ? "" : rest[(space + 1)..];
        }
        rest = rest.Trim();
        return token;
    }

    static void Tap(Element target)
    {
        if (target is VisualElement v) Refuse(v);
        switch (target)
        {
            // Only Clicked is raised; Pressed and Released, which a real button press also fires,
            // are not sent.
            case Button b: b.SendClicked(); break;
            case ImageButton b: b.SendClicked(); break;
            case CheckBox c: c.IsChecked = !c.IsChecked; break;
            case RadioButton r: r.IsChecked = true; break;
            case Switch s: s.IsToggled = !s.IsToggled; break;
            case Expander x: x.IsExpanded = !x.IsExpanded; break;
            // Sends a single tap to the first tap recognizer whatever its NumberOfTapsRequired, so
            // a double-tap handler fires after one tap, unlike on a device.
            case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } tap: tap.SendTapped(view, null); break;
            // Sets SelectedItem even when the list is in Multiple mode, whereas a real tap in that
            // mode adds or removes the item in SelectedItems.
            case Element e when ItemOf(e) is { Parent: SelectableItemsView list } item: list.SelectedItem = item.BindingContext; break;
            default: throw new InvalidOperationException($"{Name(target)} does not take a tap");
        }
    }

    /// <summary>The realised item view of a selectable list that holds <paramref name="e"/>, if any.</summary>
    static Element? ItemOf(Element? e)
    {
        while (e != null && e.Parent is not SelectableItemsView { SelectionMode: not SelectionMode.None }) e = e.Parent;
        return e;
    }

    /// <summary>Throws when a user could not reach the element: hidden, disabled, covered, or behind a sheet or picker.</summary>
    static void Refuse(VisualElement target)
    {
        if (Overlays.LastOrDefault() is { } top and not Popup) throw new InvalidOperationException($"answer the open {top.GetType().Name} first");
        for (Element? e = target; e != null; e = e.Parent)
        {
            if (e is VisualElement ve && !ve.IsVisible) throw new InvalidOperationException($"{Name(target)} is not visible");
            if (e is VisualElement ve2 && !ve2.IsEnabled) throw new InvalidOperationException($"{Name(target)} is disabled");
            // Covering is judged only among later children of the same Grid that share a row and
            // column, whereas UIKit hit-testing goes by the on-screen frames of any view.
            if (e is View child && e.Parent is Grid grid)
            {
                var later = grid.Children.Skip(grid.Children.IndexOf(child) + 1).OfType<View>();
                if (later.FirstOrDefault(s => s.IsVisible && !s.InputTransparent && SharesCell(child, s)) is { } cover)
                    throw new InvalidOperationException($"{Name(target)} is covered by {Name(cover)}");
            }
        }
    }

    static bool SharesCell(View a, View b) =>
        Overlap(Grid.GetRow(a), Grid.GetRowSpan(a), Grid.GetRow(b), Grid.GetRowSpan(b)) &&
        Overlap(Grid.GetColumn(a), Grid.GetColumnSpan(a), Grid.GetColumn(b), Grid.GetColumnSpan(b));

    static bool Overlap(int start1, int span1, int start2, int span2) => start1 < start2 + span2 && start2 < start1 + span1;

    /// <summary>Finds a target by StyleId, #index, the name of the page's field that holds it, or its visible text.</summary>
    static Element Find(string target)
    {
        var root = Root() ?? throw new InvalidOperationException("no window is open");
        var shown = Collect(root);
        if (shown.FirstOrDefault(e => e.StyleId == target) is { } byName) return byName;
        if (target.StartsWith('#') && int.TryParse(target[1..], out var index) && index >= 0 && index < shown.Count) return shown[index];
        var field = root.GetType().GetField(target, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        if (field?.GetValue(root) is Element byField) return byField;
        return shown.FirstOrDefault(e => Text(e) == target && IsInteractive(e)) ?? throw new ArgumentException($"no element '{target}'");
    }

    static Element? Root() => TopPopup() ?? (Element?)(KeyWindow == null ? null : TopPage(KeyWindow));

    /// <summary>The newest overlay if it is a popup on the key window (a popup stays on its own window while a child window is key).</summary>
    static Popup? TopPopup() => Overlays.LastOrDefault() is Popup p && p.Window == KeyWindow?.Window ? p : null;

    static bool IsInteractive(Element e) => e is Button or ImageButton or CheckBox or RadioButton or Switch or Entry or Editor or Picker or Expander
        || (e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());

    // ---- the screen ----

    static void Print()
    {
        var sb = new StringBuilder();
        for (var i = 0; i < OpenWindows.Count; i++)
        {
            var w = OpenWindows[i].Window;
            sb.AppendLine($"== window {i} \"{w.Title}\" {w.Width}x{w.Height}{(OpenWindows[i] == KeyWindow ? " [key]" : "")}");
        }
        if (KeyWindow != null && TopPage(KeyWindow) is { } page)
        {
            sb.AppendLine($"== page {page.GetType().Name}");
            var index = 0;
            Describe(page, sb, 0, ref index);
        }
        foreach (var overlay in Overlays)
        {
            switch (overlay)
            {
                case Popup popup when popup.Window == KeyWindow?.Window:
                    sb.AppendLine($"== popup {popup.GetType().Name}");
                    var index = 0;
                    Describe(popup, sb, 0, ref index);
                    break;
                case UIAlertController alert:
                    sb.AppendLine(alert.PreferredStyle == UIAlertControllerStyle.ActionSheet ? "== sheet" : $"== alert \"{alert.Title}\" {alert.Message}");
                    for (var i = 0; i < alert.Actions.Count; i++)
                        sb.AppendLine($"  [{i}] {alert.Actions[i].Title}{(alert.Actions[i].Style == UIAlertActionStyle.Cancel ? " (cancel)" : "")}");
                    break;
                case UIDocumentPickerViewController picker:
                    sb.AppendLine(picker.Mode == UIDocumentPickerMode.ExportToService
                        ? $"== save picker: export {Path.GetFileName(picker.ExportUrls.FirstOrDefault()?.Path)} (answer <path>|cancel)"
                        : $"== file picker: types [{string.Join("|", picker.ContentTypes.Select(t => t.Identifier))}] (answer <path>|cancel)");
                    break;
                case UIColorPickerViewController picker:
                    var c = picker.SelectedColor.CGColor.Components;
                    sb.AppendLine($"== colour picker {new Color((float)c[0], (float)c[1], (float)c[2]).ToRgbaHex()} (answer #RRGGBB|cancel)");
                    break;
            }
        }
        Out.Write(sb.ToString());
    }

    /// <summary>Elements in printed order, for #index and text targets.</summary>
    static List<Element> Collect(Element root)
    {
        var list = new List<Element>();
        void Walk(Element e)
        {
            foreach (var child in Children(e))
            {
                if (child is VisualElement { IsVisible: false }) continue;
                if (Line(child) != null) list.Add(child);
                Walk(child);
            }
        }
        Walk(root);
        return list;
    }

    static void Describe(Element e, StringBuilder sb, int depth, ref int index)
    {
        foreach (var child in Children(e))
        {
            if (child is VisualElement { IsVisible: false }) continue;
            var line = Line(child);
            if (line != null) sb.Append(' ', depth * 2 + 2).Append('#').Append(index++).Append(' ').AppendLine(line);
            Describe(child, sb, line != null ? depth + 1 : depth, ref index);
        }
    }

    static IEnumerable<Element> Children(Element e) => e switch
    {
        Expander x => new[] { x.Header as Element, x.IsExpanded ? x.Content : null }.OfType<Element>(),
        ItemsView items => Realise(items),
        ListView list => list.TemplatedItems.OfType<ViewCell>().Select(c => c.View).OfType<Element>(),
        Button or ImageButton or CheckBox or RadioButton or Switch or InputView or Picker or Label => [],
        IVisualTreeElement tree => tree.GetVisualChildren().OfType<Element>().Where(c => c is not Popup),
        _ => [],
    };

    /// <summary>Does what the platform adapter does: header, footer and one templated view per item, cached per item.</summary>
    static IEnumerable<Element> Realise(ItemsView view)
    {
        var cache = Realised.GetValue(view, _ => new Dictionary<object, View>(ReferenceEqualityComparer.Instance));
        var result = new List<Element>();
        if (view is StructuredItemsView { Header: View header })
        {
            if (header.Parent == null) view.AddLogicalChild(header);
            result.Add(header);
        }
        // A grouped CollectionView is not expanded: each group object becomes one item view, with
        // no group headers, whereas MAUI shows every group's header and its items.
        var items = view.ItemsSource?.Cast<object>().OfType<object>().ToList() ?? [];
        foreach (var gone in cache.Keys.Except(items, ReferenceEqualityComparer.Instance).ToList())
        {
            view.RemoveLogicalChild(cache[gone]);
            cache.Remove(gone);
        }
        foreach (var item in items)
        {
            if (!cache.TryGetValue(item, out var itemView))
            {
                var template = view.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, view) : view.ItemTemplate;
                var content = template?.CreateContent() ?? new Label { Text = item?.ToString() };
                itemView = content as View ?? (content as ViewCell)?.View ?? new Label { Text = content?.ToString() };
                itemView.BindingContext = item;
                view.AddLogicalChild(itemView);
                cache[item] = itemView;
            }
            result.Add(itemView);
        }
        if (view is StructuredItemsView { Footer: View footer })
        {
            if (footer.Parent == null) view.AddLogicalChild(footer);
            result.Add(footer);
        }
        return result;
    }

    /// <summary>One line for an element worth showing, else null (plain layouts are skipped, their children shown).</summary>
    static string? Line(Element e)
    {
        var text = Text(e);
        var state = e switch
        {
            CheckBox c => c.IsChecked ? "[x]" : "[ ]",
            RadioButton r => (r.IsChecked ? "(o)" : "( )") + (string.IsNullOrEmpty(r.GroupName) ? "" : " group=" + r.GroupName),
            Switch s => s.IsToggled ? "[on]" : "[off]",
            Picker p => "of [" + string.Join("|", PickerItems(p)) + "]",
            Entry { Placeholder.Length: > 0 } en => "placeholder=\"" + en.Placeholder + "\"",
            Expander x => x.IsExpanded ? "[-]" : "[+]",
            ItemsView items => $"({items.ItemsSource?.Cast<object>().Count() ?? 0} items)",
            BoxView b when b.StyleId != null || b.Parent?.GetType().Assembly != typeof(View).Assembly => b.Color?.ToRgbaHex(),
            _ => null,
        };
        var isApp = e.GetType().Assembly != typeof(View).Assembly && e is not Popup && e is not Expander;
        if (text == null && state == null && string.IsNullOrEmpty(e.StyleId) && !isApp && !IsInteractive(e)) return null;
        var sb = new StringBuilder(e.GetType().Name);
        if (!string.IsNullOrEmpty(e.StyleId)) sb.Append(" name=").Append(e.StyleId);
        if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n").Replace("\r", "")).Append('"');
        if (state != null) sb.Append(' ').Append(state);
        if (e is VisualElement { IsEnabled: false } && IsInteractive(e)) sb.Append(" [disabled]");
        return sb.ToString();
    }

    static string? Text(Element e) => e switch
    {
        Label l => l.Text ?? l.FormattedText?.ToString(),
        Button b => b.Text,
        ImageButton b => (b.Source as FileImageSource)?.File,
        RadioButton r => (r.Content as Label)?.Text ?? r.Content?.ToString(),
        InputView i => i.Text,
        Picker p => p.SelectedIndex >= 0 && p.SelectedIndex < PickerItems(p).Count ? PickerItems(p)[p.SelectedIndex] : (p.SelectedItem?.ToString() ?? ""),
        _ => null,
    };

    static List<string> PickerItems(Picker p) =>
        p.ItemsSource != null ? p.ItemsSource.Cast<object?>().Select(i => p.ItemDisplayBinding == null ? i?.ToString() ?? "" : i?.ToString() ?? "").ToList() : p.Items.ToList();

    static string Name(Element e) => string.IsNullOrEmpty(e.StyleId) ? e.GetType().Name : e.StyleId;
}
