// Stand-in for the app's Android platform layer (001_Prirobex/src/Platforms/Android, which can't
// compile on plain net10.0): compiled into the app in its place, it registers the platform services
// the shared code asks for, built on the app's own *ServiceBase classes.
using Microsoft.Extensions.DependencyInjection;
using Prirobex.Commons;
using Prirobex.Platforms.Android.Business;

namespace Prirobex.Platforms.Android.Extensions;

public static class PrirobexPlatformAndroidExtensions
{
    public static IServiceCollection AddPrirobexPlatformAndroid(this IServiceCollection services) =>
        services
            .AddSingleton<IAppInfoService, AppInfoService_Host>()
            .AddSingleton<ILocationService, LocationService_Host>()
            .AddSingleton<ILegacySecureStorageService, LegacySecureStorageService_Host>();
}
