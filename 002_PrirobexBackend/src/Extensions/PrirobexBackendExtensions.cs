using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.Backend.Extensions;

public static class PrirobexBackendExtensions
{
    /// <summary>
    /// Registers the gateways to the backend API. The testing service, the token providers and the
    /// app info service they need are registered by the app.
    /// </summary>
    public static IServiceCollection AddPrirobexBackend(this IServiceCollection services)
    {
        return services
            .AddTransient<ICampusBusGateway, CampusBusGateway>()
            .AddTransient<IConfigGateway, ConfigGateway>()
            .AddTransient<IPublicModelGateway, PublicModelGateway>()
            .AddTransient<IRoomBookingGateway, RoomBookingGateway>()
            .AddTransient<IScheduleGateway, ScheduleGateway>()
            .AddTransient<ITalExamGateway, TalExamGateway>();
    }
}
