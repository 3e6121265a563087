/*
 * Registers shared services and binds configuration into the options system. AddPrirobexCommons
 * adds a single IClock instance shared app-wide. AddPrirobexConfig binds only the Adfs, BackendApi
 * and MobileAuth sections, each looked up by its ConfigName, so the other config classes are not
 * bound here.
 */
using Prirobex.Commons.Config;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;


namespace Prirobex.Commons.Extensions;

public static class PrirobexCommonsExtensions
{
    public static IServiceCollection AddPrirobexCommons(this IServiceCollection services)
    {
        services.AddSingleton<IClock, Clock>();

        return services;
    }

    public static IServiceCollection AddPrirobexConfig(this IServiceCollection services, IConfiguration configuration)
    {
        return services
            .Configure<AdfsConfig>(configuration.GetSection(AdfsConfig.ConfigName))
            .Configure<BackendApiConfig>(configuration.GetSection(BackendApiConfig.ConfigName))
            .Configure<MobileAuthConfig>(configuration.GetSection(MobileAuthConfig.ConfigName));
    }
}
