/*
 * Runs as the app's Android launch activity. On creation it keeps the app in light mode and gives
 * the status bar dark icons, and it hands permission results to the app's Android location
 * service.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using Prirobex.Platforms.Android.Business;

namespace Prirobex;

/// <summary>
/// The configuration changes listed here are handled by the activity itself instead of recreating
/// it, and the screen stays in portrait.
/// </summary>
[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, ScreenOrientation = ScreenOrientation.Portrait)]
public class MainActivity : MauiAppCompatActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // From API 31 the night mode is set for the whole app through UiModeManager; older
        // versions set it on this activity's AppCompat delegate.
        if (OperatingSystem.IsAndroidVersionAtLeast(31))
        {
            if (GetSystemService(UiModeService) is Android.App.UiModeManager uiModeManager)
            {
                uiModeManager.SetApplicationNightMode((int)Android.App.UiNightMode.No);
            }
        }
        else
        {
            Delegate.SetLocalNightMode(AppCompatDelegate.ModeNightNo);
        }

        if (Window != null && OperatingSystem.IsAndroidVersionAtLeast(23))
        {
            var controller = WindowCompat.GetInsetsController(Window, Window.DecorView);
            if (controller != null)
            {
                // Light status bars draw dark icons, which stay readable on a light background.
                controller.AppearanceLightStatusBars = true;
            }
        }
    }

    /// <summary>
    /// Results go to the static App.LocationService, cast to its Android type, rather than to the
    /// base implementation.
    /// </summary>
    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
    {
        (App.LocationService as LocationService_Android)!.OnRequestPermissionsResult(requestCode, permissions, grantResults);
    }
}
