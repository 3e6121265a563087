/*
 * Fetches campus bus data from the backend without signing in: the timetable, the live bus
 * positions and the bus configuration. Each method hands a lambda to the inherited no-auth call
 * helper, which builds a fresh proxy, runs the lambda once, logs the request and disposes the
 * proxy. The lambda sends the app version with the request and turns any non-success status into
 * an exception before the body is read.
 */
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Prirobex.Backend;

/// <inheritdoc />
internal class CampusBusGateway : GatewayBase, ICampusBusGateway
{
    /// <inheritdoc />
    public CampusBusGateway(ILogger<GatewayBase> logger, IOptions<BackendApiConfig> backendApiConfigOptions, IBackendApiTokenProvider tokenProvider, IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService) : base(logger, backendApiConfigOptions, tokenProvider, appInfoService, clock, backendTestingService)
    {
    }

    /// <inheritdoc />
    public async Task<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result> GetTimetableAsync(CancellationToken cancellationToken = default)
    {
        // Timeout is 12 seconds with no retries, the helper's default retry count of 0. The using
        // disposes the request and response messages, while Body already holds the deserialized
        // object and is returned.
        using var result = await PerformCallNoAuthAsync(async apiClient =>
        {
            // The generated method's second parameter is passed as null. The cancellation token is
            // forwarded, so cancelling the caller aborts the HTTP call.
            var response = await apiClient.CampusbussV3.GetTimeTableAsyncWithHttpMessagesAsync(AppInfoService.GetAppVersion(), null, cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 12, cancellationToken: cancellationToken);
        return result.Body;
    }

    /// <inheritdoc />
    public async Task<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result> GetBusesAsync(CancellationToken cancellationToken = default)
    {
        // Same 12-second timeout and no retries as the timetable call.
        using var result = await PerformCallNoAuthAsync(async apiClient =>
        {
            // Response = Http response from backend
            var response = await apiClient.CampusbussV3.GetBusesAsyncWithHttpMessagesAsync(AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            // EnsureSuccessStatusCode throws HttpRequestException for any status outside 200–299,
            // so callers never receive a body from a failed response.
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 12, cancellationToken: cancellationToken);
        return result.Body;
    }

    /// <inheritdoc />
    public async Task<CampusBusV3ConfigDto> GetCampusBusV2Config(CancellationToken cancellationToken)
    {
        // The configuration call is allowed 24 seconds, twice the timetable and live-bus timeout.
        using var result = await PerformCallNoAuthAsync(async apiClient =>
        {
            // Response = Http response from backend
            var response = await apiClient.CampusbussV3.GetCampusbussConfigWithHttpMessagesAsync(AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 24, cancellationToken: cancellationToken);
        return result.Body;
    }
}
