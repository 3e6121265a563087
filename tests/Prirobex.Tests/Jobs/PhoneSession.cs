using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.Maui.Hosting;
using Prirobex.Commons.Config;
using Prirobex.Host;
using Prirobex.Stubs.Backend;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// One run of the app as a user sees it: MauiProgram.CreateMauiApp() started on the host's phone
/// stand-in (device, main loop, screen, finger) against the backend stand-in in this process on a
/// free loopback port, to which the app's settings are pointed. Each session is a fresh install.
/// </summary>
public sealed class PhoneSession : IDisposable
{
    private readonly WebApplication _backend;
    private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "prirobex-tests-phone-" + Guid.NewGuid().ToString("N"));

    /// <param name="sleepAtStart">The app goes to the background right after it starts, before its start-up work is done.</param>
    public PhoneSession(bool signIn = true, bool sleepAtStart = false)
    {
        _backend = StubBackendServer.StartAsync("http://127.0.0.1:0").GetAwaiter().GetResult();
        BackendUrl = _backend.Urls.First().TrimEnd('/');

        Loop = new MainLoop();
        Loop.Install();
        Phone = new Phone();
        Screen = new Screen(Phone);
        Loop.Crashed = e => Phone.Notice("[crash] " + e);
        Loop.Idle = Phone.Sync;
        HostDevice.Install(_dataFolder, typeof(MauiProgram).Assembly, Phone.Notice);
        Toasts.Install(Phone.Notice);

        Loop.Enqueue(() => Phone.Start(CreateApp));
        if (sleepAtStart)
        {
            Loop.Enqueue(Phone.Sleep);
        }

        Settle();
        if (signIn)
        {
            Tap("Auth_LoginLandingPage_Login");
        }
    }

    public string BackendUrl { get; }
    public MainLoop Loop { get; }
    public Phone Phone { get; }
    public Screen Screen { get; }
    public IServiceProvider Services { get; private set; } = null!;

    /// <summary>The screen as the host prints it, with the notices (launcher, clipboard, toasts) under it.</summary>
    public string Show() => Screen.Draw();

    public string Tap(string what) => Do(() => Find(what).Tap!.Invoke());

    public string Type(string what, string text) => Do(() => Find(what).Type!.Invoke(text));

    public string Pick(string what, string value) => Do(() => Find(what).Pick!.Invoke(value));

    public string Tab(string name) => Do(() => Phone.ShowTab(name));

    public string Back() => Do(Phone.Back);

    /// <summary>Closes the app and starts it again on the same phone: what it saved on the device stays.</summary>
    public string Restart()
    {
        Do(Phone.Sleep);
        CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.Reset();
        HostDevice.Install(_dataFolder, typeof(MauiProgram).Assembly, Phone.Notice);
        return Do(() => Phone.Start(CreateApp));
    }

    /// <summary>Runs an action on the main loop as the host runs a command, lets the app settle and draws the screen.</summary>
    public string Do(Action action)
    {
        Loop.Enqueue(action);
        Loop.MarkChanged();
        Settle();
        return Show();
    }

    public void Settle() => Loop.Settle(200, 20000);

    /// <summary>Runs a call of the app's services off the phone's main loop (which this thread runs) and waits for it.</summary>
    public static T Off<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

    /// <summary>The first element on the current screen whose description (e.g. button "Common_Save") holds the text.</summary>
    private Target Find(string what)
    {
        Show();
        return Screen.Targets.FirstOrDefault(t => t.What.Contains(what, StringComparison.Ordinal))
               ?? throw new InvalidOperationException($"no \"{what}\" on the screen:\n{Show()}");
    }

    private MauiApp CreateApp()
    {
        var app = MauiProgram.CreateMauiApp();
        app.Services.GetRequiredService<IOptions<BackendApiConfig>>().Value.BaseUrl = BackendUrl;
        app.Services.GetRequiredService<IOptions<MobileAuthConfig>>().Value.BaseUrl = BackendUrl + "/mobileauth/";
        app.Services.GetRequiredService<IOptions<AdfsConfig>>().Value.Hostname = BackendUrl;
        Services = app.Services;
        return app;
    }

    public void Dispose()
    {
        Phone.Sleep();
        // The app's messages (e.g. UserDidLoginMessage) go through a process-wide messenger: this app
        // must not hear the next session's.
        CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.Reset();
        SynchronizationContext.SetSynchronizationContext(null);
        Task.Run(() => _backend.StopAsync()).GetAwaiter().GetResult();
        try
        {
            Directory.Delete(_dataFolder, true);
        }
        catch (IOException)
        {
        }
    }
}

/// <summary>
/// The app sets process-wide statics (Application.Current, the Essentials, the dispatcher), so
/// phone sessions run one at a time.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public sealed class PhoneCollection
{
    public const string Name = "Phone";
}
