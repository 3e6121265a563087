using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Hosting;
using Prirobex.Host;

namespace Prirobex.Tests.App;

/// <summary>
/// The app as MauiProgram builds it, on the host's device stand-ins (preferences, display, ...)
/// and dispatcher, built once for the tests of this folder.
/// </summary>
public sealed class AppFixture
{
    public AppFixture()
    {
        // Bindings need a dispatcher; the tests only build views, they run no loop.
        DispatcherProvider.SetCurrent(new HostDispatcherProvider(new HostDispatcher(new MainLoop())));
        HostDevice.Install(Path.Combine(Path.GetTempPath(), "prirobex-tests-app-" + Guid.NewGuid().ToString("N")),
            typeof(MauiProgram).Assembly, _ => { });
        MauiApp = MauiProgram.CreateMauiApp();
    }

    public MauiApp MauiApp { get; }
}

/// <summary>
/// The app sets process-wide statics (Application.Current, the Essentials, the dispatcher), so
/// these tests run on their own.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public sealed class AppCollection : ICollectionFixture<AppFixture>
{
    public const string Name = "App";
}
