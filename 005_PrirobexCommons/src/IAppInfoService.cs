/*
 * Contract for client time plus device and app details: model, OS name, version and locale, and
 * app id, name, version and locale.
 */
using System;

namespace Prirobex.Commons;

public interface IAppInfoService
{
    public DateTime GetClientTime();

    public string GetDeviceModelName();

    public string GetDeviceOsName();

    public string GetDeviceOsVersion();

    public string GetDeviceOsLocale();

    public string GetAppId();

    public string GetAppName();

    public string GetAppVersion();

    public string GetAppLocale();
}
