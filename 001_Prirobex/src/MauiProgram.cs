using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Extensions;
using Prirobex.Presentation;
using Prirobex.Presentation.Pages;
using Prirobex.Presentation.Pages.Badges;
using Prirobex.Presentation.Pages.Bulletins;
using Prirobex.Presentation.Pages.Covid;
using Prirobex.Presentation.Pages.Login;
using Prirobex.Presentation.Pages.Profile;
using Prirobex.Presentation.Pages.Sanitation;
using Prirobex.Presentation.Pages.Settings;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;
using Prirobex.Presentation.Views.Home;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Maui;

namespace Prirobex;

public static class MauiProgram
{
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
        var assemblyName = typeof(MauiProgram).Namespace + "." + name;
        var stream = assembly.GetManifestResourceStream(assemblyName);
        if (stream == null)
        {
            throw new ApplicationException($"Could not find resource {name} ({assemblyName})");
        }

        return stream;
    }
}
