/*
 * Collects device and app details for a platform service. Client time comes from the injected
 * clock, device model and OS from MAUI's DeviceInfo, and the app locale from the localization
 * service's culture. Each platform subclass supplies the OS locale and the app id, name and
 * version.
 */
using Prirobex.Commons;
using Prirobex.I18n;

namespace Prirobex.Business;

public abstract class AppInfoServiceBase : IAppInfoService
{
    private IClock Clock { get; }
    private ILocalizationService LocalizationService { get; }

    protected AppInfoServiceBase(
        IClock clock,
        ILocalizationService localizationService)
    {
        Clock = clock;
        LocalizationService = localizationService;
    }

    public DateTime GetClientTime()
    {
        return Clock.Now;
    }

    public string GetDeviceModelName()
    {
        return DeviceInfo.Current.Model;
    }

    public string GetDeviceOsName()
    {
        return DeviceInfo.Current.Platform.ToString();
    }

    public string GetDeviceOsVersion()
    {
        return DeviceInfo.Current.VersionString;
    }

    public string GetAppLocale()
    {
        // This is a CultureInfo name, such as "en-US", so it follows whatever culture the
        // localization service currently holds.
        return LocalizationService.Culture.Name;
    }

    public abstract string GetDeviceOsLocale();

    public abstract string GetAppId();

    public abstract string GetAppName();

    public abstract string GetAppVersion();
}
