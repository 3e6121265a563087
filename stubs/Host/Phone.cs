// Stand-in for the MAUI Android runtime: builds the app with MauiProgram.CreateMauiApp(), creates
// its Window through the Application as the platform does, gives the window and every page it
// shows a handler carrying the MauiContext, answers alerts, raises Appearing/Disappearing as pages
// come and go, and drives the lifecycle (created/activated, sleep, resume).

using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace Prirobex.Host;

public sealed class Phone
{
    private readonly object _noticeLock = new();
    private readonly List<string> _notices = new();
    private readonly List<PendingAlert> _alerts = new();
    private IMauiContext _context = null!;
    private Page? _shown;

    public Phone()
    {
        Browser = new Browser(Notice);
    }

    public Browser Browser { get; }
    public Window Window { get; private set; } = null!;

    /// <summary>The alert on the screen, if any (the first of those requested).</summary>
    public PendingAlert? Alert => _alerts.FirstOrDefault();

    /// <summary>Queues a line to show under the next screen (launcher, clipboard, toasts, host messages).</summary>
    public void Notice(string text)
    {
        lock (_noticeLock) _notices.Add(text);
    }

    public List<string> TakeNotices()
    {
        lock (_noticeLock)
        {
            var taken = _notices.ToList();
            _notices.Clear();
            return taken;
        }
    }

    /// <summary>Starts the app as Android does: build, application, window, created, activated.</summary>
    public void Start(Func<MauiApp> createMauiApp)
    {
        var mauiApp = createMauiApp();
        var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();

        var scope = mauiApp.Services.CreateScope();
        _context = new MauiContext(new HostServices(scope.ServiceProvider, this));
        foreach (var service in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
        {
            service.Initialize(scope.ServiceProvider);
        }

        Window = (Window)((IApplication)app).CreateWindow(new ActivationState(_context));
        Window.Handler = new HostWindowHandler(_context);
        SubscribeAlerts();

        ((IWindow)Window).Created();
        ((IWindow)Window).Activated();
    }

    /// <summary>Whether the app is in the background (sleep and resume each act only once).</summary>
    public bool Asleep { get; private set; }

    public void Sleep()
    {
        if (Asleep) return;
        Asleep = true;
        ((IWindow)Window).Deactivated();
        ((IWindow)Window).Stopped();
    }

    public void Resume()
    {
        if (!Asleep) return;
        Asleep = false;
        ((IWindow)Window).Resumed();
        ((IWindow)Window).Activated();
    }

    /// <summary>The page on top of the window: the top modal page, or the window's page.</summary>
    public Page? TopPage => Window.Navigation.ModalStack.LastOrDefault() ?? Window.Page;

    /// <summary>The page the user sees: the top page, down to the shell's or navigation page's current page.</summary>
    public Page? ShownPage => Leaf(TopPage);

    public Shell? Shell => Window.Page as Shell;

    /// <summary>Whether the shell's tabs are on the screen (no modal page over them).</summary>
    public bool ShellOnTop => Shell != null && Window.Navigation.ModalStack.Count == 0;

    private Page? Leaf(Page? page)
    {
        switch (page)
        {
            case Shell shell:
                EnsureHandler(shell);
                return ShellPage(shell);
            case NavigationPage navigation:
                EnsureHandler(navigation);
                return Leaf(navigation.CurrentPage);
            case TabbedPage tabbed:
                EnsureHandler(tabbed);
                return Leaf(tabbed.CurrentPage);
            case FlyoutPage flyout:
                EnsureHandler(flyout);
                return Leaf(flyout.Detail);
            default:
                return page;
        }
    }

    /// <summary>
    /// Brings the runtime in line with what the app did: handlers for the pages on the screen,
    /// Appearing/Disappearing when the shown page changes, web views loading their sources.
    /// </summary>
    public static Page? ShellPage(Shell shell)
    {
        var section = shell.CurrentItem?.CurrentItem;
        if (section == null) return null;
        if (section.Stack.Count > 1) return section.Stack[^1];
        return section.CurrentItem == null ? null : ((IShellContentController)section.CurrentItem).GetOrCreateContent();
    }

    public void Sync()
    {
        if (Window == null) return;
        foreach (var modal in Window.Navigation.ModalStack) EnsureHandler(modal);
        var shown = ShownPage;
        if (shown != null)
        {
            EnsureHandler(shown);
            if (shown.Navigation != null)
            {
                foreach (var page in shown.Navigation.NavigationStack.OfType<Page>()) EnsureHandler(page);
            }
        }

        if (!ReferenceEquals(shown, _shown))
        {
            var old = _shown;
            _shown = shown;
            old?.SendDisappearing();
            if (old != null) Navigated(old, "SendNavigatedFrom", typeof(NavigatedFromEventArgs), shown);
            shown?.SendAppearing();
            if (shown != null) Navigated(shown, "SendNavigatedTo", typeof(NavigatedToEventArgs), old);
        }

        if (shown != null)
        {
            foreach (var webView in Screen.Visible(shown).OfType<WebView>()) Browser.Visit(webView);
        }
    }

    /// <summary>OnNavigatedTo/From, which the platform's navigation raises (internal in MAUI: reached by reflection).</summary>
    private static void Navigated(Page page, string method, Type argsType, Page? other)
    {
        var constructor = argsType.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First();
        var args = constructor.GetParameters()
            .Select(p => p.ParameterType == typeof(Page) ? other : p.ParameterType == typeof(NavigationType) ? NavigationType.Push : p.HasDefaultValue ? p.DefaultValue : null)
            .ToArray();
        typeof(Page).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, [argsType])?.Invoke(page, [constructor.Invoke(args)]);
    }

    public void EnsureHandler(VisualElement element)
    {
        if (element.Handler == null)
        {
            element.Handler = new HostViewHandler(_context);
        }
    }

    // ---- navigation the user does ----

    /// <summary>Switches to a bottom tab (or a top tab of the current one) by title, route or number.</summary>
    public void ShowTab(string name)
    {
        var shell = Shell ?? throw new InvalidOperationException("the app shows no shell");
        if (!ShellOnTop) throw new InvalidOperationException("a page is open over the tabs (go back first)");
        var item = shell.CurrentItem ?? throw new InvalidOperationException("the shell has no tabs");
        var sections = item.Items.Where(s => s.IsVisible).ToList();
        var section = Find(sections, s => s.Title, s => s.Route, name);
        if (section != null)
        {
            item.CurrentItem = section;
            return;
        }

        var current = item.CurrentItem;
        var content = current == null ? null : Find(current.Items.ToList(), c => c.Title, c => c.Route, name);
        if (content == null) throw new ArgumentException($"no tab \"{name}\"");
        current!.CurrentItem = content;
    }

    private static T? Find<T>(List<T> items, Func<T, string?> title, Func<T, string?> route, string name) where T : class
    {
        if (int.TryParse(name, out var number) && number >= 1 && number <= items.Count) return items[number - 1];
        return items.FirstOrDefault(i => string.Equals(title(i), name, StringComparison.OrdinalIgnoreCase))
               ?? items.FirstOrDefault(i => string.Equals(route(i), name, StringComparison.OrdinalIgnoreCase))
               ?? items.FirstOrDefault(i => title(i)?.Contains(name, StringComparison.OrdinalIgnoreCase) == true);
    }

    /// <summary>The back button: the top page may consume it; otherwise a modal page closes or the shell goes back.</summary>
    public void Back()
    {
        if (Alert != null)
        {
            AnswerAlert(false);
            return;
        }

        var modal = Window.Navigation.ModalStack.LastOrDefault();
        if (modal != null)
        {
            if (!modal.SendBackButtonPressed()) _ = Window.Navigation.PopModalAsync();
            return;
        }

        if (Window.Page?.SendBackButtonPressed() != true)
        {
            Notice("[host] nothing to go back to (the phone would leave the app)");
        }
    }

    // ---- alerts ----

    private void SubscribeAlerts()
    {
        var manager = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(Window);
        if (manager == null) return;
        var subscription = manager.GetType().GetProperty("Subscription", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (subscription?.GetValue(manager) == null)
        {
            manager.GetType().GetMethod("Subscribe", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(manager, null);
        }
    }

    internal static string AlertKey(string field) =>
        (string)typeof(Window).Assembly.GetType("Microsoft.Maui.Controls.Platform.AlertManager")!
            .GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(null)!;

    internal Task<bool> ShowAlert(Page page, AlertArguments arguments)
    {
        var alert = new PendingAlert(page, arguments.Title, arguments.Message, arguments.Accept, arguments.Cancel);
        _alerts.Add(alert);
        return alert.Answer.Task;
    }

    public void AnswerAlert(bool accept)
    {
        var alert = Alert;
        if (alert == null) return;
        _alerts.Remove(alert);
        alert.Answer.TrySetResult(accept);
    }
}

public sealed record PendingAlert(Page Page, string? Title, string? Message, string? Accept, string? Cancel)
{
    public TaskCompletionSource<bool> Answer { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
}

/// <summary>
/// The window's services: the app's own (a scope of MauiApp.Services, as the platform makes per
/// window) plus the alert presenter that MAUI looks up as a keyed service and the animations,
/// whose frames the main loop runs.
/// </summary>
internal sealed class HostServices(IServiceProvider services, Phone phone) : IServiceProvider, IKeyedServiceProvider
{
    private static readonly string AlertKey = Phone.AlertKey("DisplayAlertServiceKey");
    private readonly IAnimationManager _animations = new AnimationManager(new HostTicker());

    public object? GetService(Type serviceType) => serviceType == typeof(IAnimationManager) ? _animations : services.GetService(serviceType);

    public object? GetKeyedService(Type serviceType, object? serviceKey)
    {
        if (AlertKey.Equals(serviceKey) && serviceType == typeof(Func<Page, AlertArguments, Task<bool>>))
        {
            return new Func<Page, AlertArguments, Task<bool>>(phone.ShowAlert);
        }

        return (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);
    }

    public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
        GetKeyedService(serviceType, serviceKey)
        ?? throw new InvalidOperationException($"No keyed service {serviceType} '{serviceKey}'.");
}

/// <summary>The window's handler: no native window, only the MauiContext.</summary>
internal sealed class HostWindowHandler : ElementHandler<IWindow, object>
{
    public HostWindowHandler(IMauiContext context) : base(new PropertyMapper<IWindow, HostWindowHandler>())
    {
        SetMauiContext(context);
    }

    protected override object CreatePlatformElement() => new();
}

/// <summary>A page's handler: no native view, only the MauiContext (the app reads Handler.MauiContext.Services).</summary>
internal sealed class HostViewHandler : ViewHandler<IView, object>
{
    public HostViewHandler(IMauiContext context) : base(new PropertyMapper<IView, HostViewHandler>())
    {
        SetMauiContext(context);
    }

    protected override object CreatePlatformView() => new();
}
