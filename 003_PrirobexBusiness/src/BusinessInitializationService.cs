using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Business;

public class BusinessInitializationService
{
    private readonly ConfigService _configService;
    private readonly UserSessionService _userSessionService;
    private readonly ScheduleService _scheduleService;

    public BusinessInitializationService(ConfigService configService, UserSessionService userSessionService, ScheduleService scheduleService)
    {
        _configService = configService;
        _userSessionService = userSessionService;
        _scheduleService = scheduleService;
    }

    /// <summary>
    /// Starts all three loads at once; each wrapper catches its own exceptions, so one failure does
    /// not hide the others and WhenAll does not fault.
    /// </summary>
    public async Task InitializeAsync(CancellationToken cancellationToken)
    {
        var configTask = InitializeConfigAsync(cancellationToken);
        var scheduleTask = InitializeScheduleAsync(cancellationToken);
        var settingsTask = InitializeSettingsAsync(cancellationToken);
        await Task.WhenAll(configTask, scheduleTask, settingsTask);
    }

    /// <summary>
    /// Schedule data and criteria are loaded side by side; any failure is dropped and the app
    /// starts without them.
    /// </summary>
    private async Task InitializeScheduleAsync(CancellationToken cancellationToken)
    {
        //We try to load data in parallel that don't depend on each other to save time
        try
        {
            var scheduleEventListTask = _scheduleService.GetMyScheduleDataAsync(cancellationToken: cancellationToken);
            var criteriaTask = _scheduleService.ReloadScheduleCriteriaIfNeededAsync(cancellationToken: cancellationToken);
            await Task.WhenAll(scheduleEventListTask, criteriaTask);
        }
        catch
        {
            //For backwards compatibility we chose to ignore exceptions.
        }
    }

    /// <summary>
    /// Config failures are only written to the console; readers then get the cached or built-in
    /// config.
    /// </summary>
    private async Task InitializeConfigAsync(CancellationToken cancellationToken)
    {
        //For some reason exception from other services fails when they are not run in thrown here, so we need to catch them to make sure others aren't ignored
        try
        {
            await _configService.InitializeConfigAsync(cancellationToken);
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine("Exception: " + ex.Message + "\n" + ex.StackTrace);
        }
    }

    /// <summary>
    /// GetWhoAmIAsync fails when the stored token has expired, and startup must not need a web
    /// login, so errors are ignored.
    /// </summary>
    private async Task InitializeSettingsAsync(CancellationToken cancellationToken)
    {
        //Ignore exceptions, as it may be expired tokens, we do not want to require web login just to load app.
        try
        {
            await _userSessionService.GetWhoAmIAsync(cancellationToken: cancellationToken);
        }
        catch
        {
        }
    }
}
