using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.MobileAuth.Extensions;

public static class PrirobexMobileAuthExtensions
{
    /// <summary>
    /// Registers the ADFS and mobile auth gateways. They read AdfsConfig and MobileAuthConfig
    /// (AddPrirobexConfig); the app registers the IMobileAuthGatewayFailureHandler.
    /// </summary>
    public static IServiceCollection AddPrirobexMobileAuth(this IServiceCollection services)
    {
        return services
            .AddTransient<MobileAuthGateway>()
            .AddTransient<AdfsOAuthGateway>();
    }
}
