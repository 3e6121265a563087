/*
 * Clears user-specific local data on logout by asking the schedule repository and then the user
 * preferences repository to clean themselves.
 */
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Commons;
using Prirobex.Data;

namespace Prirobex.Business;

public class LogoutService
{
    private readonly UserPreferencesRepository _userPreferencesRepository;
    private readonly ScheduleRepository _scheduleRepository;
    private readonly IReportUtil _reportUtil;

    public LogoutService(UserPreferencesRepository userPreferencesRepository, ScheduleRepository scheduleRepository, IReportUtil reportUtil)
    {
        _userPreferencesRepository = userPreferencesRepository;
        _scheduleRepository = scheduleRepository;
        _reportUtil = reportUtil;
    }

    public async Task CleanUpRepositoriesAsync(CancellationToken cancellationToken)
    {
        var repositories = new RepositoryBase[]
        {
            _scheduleRepository,
            _userPreferencesRepository
        };
        await CleanUpRepositoriesAsync(repositories, cancellationToken);
    }

    private async Task CleanUpRepositoriesAsync(RepositoryBase[] repositories, CancellationToken cancellationToken)
    {
        // Cancellation stops before the next repository without throwing. A repository that fails
        // is reported and the loop moves on, so one failure does not leave the later repositories
        // uncleaned and the method never throws from a cleanup.
        foreach (var repository in repositories)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            try
            {
                await repository.CleanOnLogoutAsync();
            }
            catch (System.Exception ex)
            {
                _reportUtil.ReportException(ex);
            }
        }
    }
}
