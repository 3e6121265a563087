/*
 * Supplies Android-specific app details: the device locale as a .NET culture, the package name of
 * the current activity, a fixed display name and the installed version name.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using Prirobex.Business;
using Prirobex.Commons;

namespace Prirobex.Platforms.Android.Business
{
    public class AppInfoService_Android : AppInfoServiceBase,
    Commons.IAppInfoService
    {
        const string PrirobexName = "EvdeVan-app";

        public AppInfoService_Android(IClock clock, I18n.ILocalizationService localizationService) : base(clock, localizationService)
        { }
        public override string GetDeviceOsLocale()
        {
            return GetCurrentCultureInfo().Name;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            // Java locales use underscores, so en_US becomes en-US for CultureInfo; sv-SE is used
            // when the locale text is null.
            var isoLanguageCode = Locale.Default.ToString()?.Replace("_", "-") ?? "sv-SE";

            // The first two characters, such as en from en-US, serve as the fallback culture if
            // the full tag is rejected below.
            var shortCode = isoLanguageCode.Substring(0, 2);

            try
            {
                var cultureInfo = new CultureInfo(isoLanguageCode);
                return cultureInfo;
            }
            catch
            {
                // If creating the CultureInfo failed, we try to use the shortest version
                return new CultureInfo(shortCode);
            }
        }

        public override string GetAppId()
        {
            var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity; 
            // An empty string stands in when no activity is current.
            var packageName = context?.PackageName ?? "";
            return packageName;
        }

        public override string GetAppName()
        {
            return PrirobexName;
        }

        public override string GetAppVersion()
        {
            var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            // API level 33 and above use the PackageInfoFlags overload, while older levels take
            // the integer flags cast; both request no extra flags.
            PackageInfo? packageInfo = (OperatingSystem.IsAndroidVersionAtLeast(33))
                ? context?.PackageManager?.GetPackageInfo(context.PackageName!, PackageManager.PackageInfoFlags.Of(0))
                : context?.PackageManager?.GetPackageInfo(context.PackageName!, (PackageInfoFlags)0);

            // An empty string is returned when the activity, package manager or version name is
            // missing.
            return packageInfo?.VersionName ?? "";
        }
    }
}
