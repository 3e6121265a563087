/*
 * Registers the file-backed storage service and each repository as transient, so every resolution
 * gets a new instance and repositories share data only through the files on disk.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.Data.Extensions;

public static class PrirobexDataExtensions
{
    public static IServiceCollection AddPrirobexData(this IServiceCollection services)
    {
        services.AddTransient<IFileSystemService,FileSystemService>();
        services.AddTransient<ConfigRepository>();
        services.AddTransient<CampusBusRepository>();
        services.AddTransient<ExamRepository>();
        services.AddTransient<UserPreferencesRepository>();
        services.AddTransient<ScheduleRepository>();
        return services;
    }
}
