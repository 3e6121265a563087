// Stand-in for the app's AppInfoService_Android (Platforms/Android/Business): the app's identity
// as the device reports it (package name and version from MAUI's AppInfo, which the host installs),
// the app name the Android service gives, and the OS locale from the current culture.
using System.Globalization;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.I18n;

namespace Prirobex.Platforms.Android.Business;

public class AppInfoService_Host : AppInfoServiceBase
{
    const string PrirobexName = "EvdeVan-app";

    // The Android service's fallback when the OS gives no locale.
    const string DefaultLocale = "sv-SE";

    public AppInfoService_Host(IClock clock, ILocalizationService localizationService) : base(clock, localizationService)
    {
    }

    public override string GetDeviceOsLocale()
    {
        var name = CultureInfo.CurrentCulture.Name;
        return string.IsNullOrEmpty(name) ? DefaultLocale : name;
    }

    public override string GetAppId()
    {
        return AppInfo.Current.PackageName ?? "";
    }

    public override string GetAppName()
    {
        return PrirobexName;
    }

    public override string GetAppVersion()
    {
        return AppInfo.Current.VersionString ?? "";
    }
}
