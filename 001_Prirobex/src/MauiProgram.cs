using Prirobex.Backend.Mock;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Mock;
using Prirobex.Presentation;
using Prirobex.Presentation.Pages;
using Prirobex.Presentation.Pages.Login;
using Prirobex.Presentation.Pages.Settings;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;
using Prirobex.Workarounds;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Maui;
using Microsoft.Maui.Controls.Maps;

namespace Prirobex;

public static class MauiProgram
{
    /// <summary>
    /// Builds the app: configuration from the embedded config.json, App Center, the app with its
    /// handlers and workarounds, and all services; then sets the statics the code reads before any
    /// service is resolved through them.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();

        var configuration = new ConfigurationBuilder()
            .AddJsonStream(GetEmbeddedResourceStream("config.json"))
            .Build();
        builder.Configuration.AddConfiguration(configuration);

        AddAppCenter(configuration);

        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .UseMauiMaps()
            .UseCustomHandlers()
            .ConfigureWorkarounds();

        builder.Services.AddPrirobex(configuration);
#if DEBUG
        // A debug build runs with the testing services over the normal ones: the settings page's
        // debug menu moves this clock, and its overrides go to the backend on every call.
        builder.Services
            .AddSingleton<IClock, MockClock>()
            .AddSingleton<ITestingService, TestingService>()
            .AddSingleton<IBackendTestingService>(services => (TestingService)services.GetRequiredService<ITestingService>());
#endif

        var app = builder.Build();

        LocalizationService.Current = app.Services.GetRequiredService<ILocalizationService>();
        // Set only when the registered services are the testing ones; a normal run has none.
        TestingService.Current = app.Services.GetService<ITestingService>() as TestingService;
        MockClock.Current = app.Services.GetService<IClock>() as MockClock;

        return app;
    }

    private static void AddAppCenter(IConfiguration configuration)
    {
        // A missing section gives null, and the keys are then written empty into the App Center
        // secret string rather than throwing.
        var appCenterConfig = configuration.GetSection(AppCenterConfig.ConfigName).Get<AppCenterConfig>();
        AppCenter.Start($"android={appCenterConfig?.AndroidAppCenterKey};" +
                        $"ios={appCenterConfig?.IosAppCenterKey};",
            typeof(Analytics), typeof(Crashes));
    }

    private static Stream GetEmbeddedResourceStream(string name)
    {
        var assembly = System.Reflection.Assembly.GetExecutingAssembly();
        // The manifest name is the root namespace plus the given name, for example
        // "Prirobex.config.json" for "config.json".
        var resourceName = typeof(MauiProgram).Namespace + "." + name;
        var stream = assembly.GetManifestResourceStream(resourceName);
        if (stream == null)
        {
            throw new ApplicationException($"Could not find resource {name} ({resourceName})");
        }

        return stream;
    }
}
