/*
 * Registers the business layer's configuration, mappers and services with dependency injection.
 * One shared ConfigWrapper holds the loaded configuration. Each config section is registered as
 * transient and read from that wrapper on every resolution, so consumers get whatever Config the
 * wrapper holds at that moment. If the wrapper has no Config yet, the first section lookup loads
 * one through ConfigService and stores it in the wrapper, so ConfigService must be registered
 * before any section is resolved.
 */
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons.Config;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Prirobex.Business.Extensions
{
    public static class PrirobexBusinessExtensions
    {
        /// <summary>
        /// Registers config, then mappers, then services on the same collection and returns it so
        /// callers can keep chaining.
        /// </summary>
        public static IServiceCollection AddPrirobexBusiness(this IServiceCollection services)
        {
            return services
                .AddPrirobexBusinessConfig()
                .AddPrirobexBusinessMappers()
                .AddPrirobexBusinessServices();
        }


        /// <summary>
        /// ConfigWrapper is a singleton, so every section factory shares one loaded Config. The
        /// sections are transient, so if Config is replaced, the next resolution picks up the new
        /// one instead of a cached copy.
        /// </summary>
        private static IServiceCollection AddPrirobexBusinessConfig(this IServiceCollection services)
        {
            return services.AddSingleton<ConfigWrapper>()
                .AddTransient(GetExaminationConfig)
                .AddTransient(GetEvdevanMapsConfig)
                .AddTransient(GetRoomBookingConfig)
                .AddTransient(GetCampusBusConfig);
        }

        private static ExaminationConfig GetExaminationConfig(IServiceProvider serviceProvider)
        {
            return GetConfigWrapper(serviceProvider).Config.ExaminationConfig;
        }
        private static EvdevanMapsConfig GetEvdevanMapsConfig(IServiceProvider serviceProvider)
        {
            return GetConfigWrapper(serviceProvider).Config.EvdevanMapsConfig;
        }
        private static RoomBookingConfig GetRoomBookingConfig(IServiceProvider serviceProvider)
        {
            return GetConfigWrapper(serviceProvider).Config.RoomBookingConfig;
        }
        private static CampusBusConfig GetCampusBusConfig(IServiceProvider serviceProvider)
        {
            // If the campus bus section is missing, an empty one is returned with LastUpdated set
            // to DateTime.MinValue. Callers get a non-null object that is older than any real
            // timestamp.
            return GetConfigWrapper(serviceProvider).Config.CampusBusConfig ?? new CampusBusConfig { LastUpdated = DateTime.MinValue };
        }
        private static ConfigWrapper GetConfigWrapper(IServiceProvider serviceProvider)
        {
            var configWrapper = serviceProvider.GetService<ConfigWrapper>();
            // Only reached if ConfigWrapper was never registered, since AddPrirobexBusinessConfig
            // always adds it.
            if (configWrapper == null)
            {
                throw new InvalidOperationException($"{nameof(ConfigWrapper)} is null");
            }
            // The first lookup fills the shared wrapper from ConfigService, and later lookups
            // reuse the stored Config without loading again.
            if (configWrapper.Config == null)
            {
                var config = serviceProvider.GetService<ConfigService>().GetConfigNoBackend();
                configWrapper.Config = config;
            }
            return configWrapper;
        }

        private static IServiceCollection AddPrirobexBusinessMappers(this IServiceCollection services)
        {
            return services.AddTransient<ConfigMapper>()
                            .AddTransient<CampusBusMapper>()
                            .AddTransient<StudentRoomBookingMapper>()
                            .AddTransient<StudentRoomDetailsMapper>()
                            .AddTransient<ScheduleMapper>()
                            .AddTransient<TalExamMapper>();

        }

        private static IServiceCollection AddPrirobexBusinessServices(this IServiceCollection services)
        {
            return services.AddTransient<AuthenticationService>()
                            .AddTransient<ConfigService>()
                            .AddTransient<LogoutService>()
                            .AddTransient<RoomBookingService>()
                            .AddTransient<TalExamService>()
                            .AddTransient<TalSpecialNeedService>()
                            .AddTransient<ScheduleService>()
                            .AddTransient<UserSessionService>()
                            .AddTransient<BusinessInitializationService>()
                            .AddTransient<CampusBusService>();
        }
    }
}
