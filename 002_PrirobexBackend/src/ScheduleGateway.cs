/*
 * Wraps the schedule endpoints of the generated backend API client. Each public method hands a
 * lambda to the inherited PerformCallWithAuthenticationAsync, which supplies the client. The
 * lambda issues one schedule request stamped with the app version from AppInfoService. Every
 * lambda checks the HTTP status before returning, so a non-success status makes it throw instead
 * of returning a body; only GetScheduleEventAsync treats 404 as a normal answer. Each method
 * disposes the response it gets back and returns only its Body.
 */
using Prirobex.Backend.BackendApiClient.Generated;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Rest;

namespace Prirobex.Backend;

internal class ScheduleGateway : GatewayBase, IScheduleGateway
{
    /// <summary>
    /// Holds no state of its own; all six dependencies go straight to GatewayBase, which exposes
    /// the AppInfoService used by every call below.
    /// </summary>
    public ScheduleGateway(ILogger<GatewayBase> logger,
        IOptions<BackendApiConfig> backendApiConfigOptions,
        IBackendApiTokenProvider tokenProvider,
        IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService)
        : base(logger, backendApiConfigOptions, tokenProvider, appInfoService, clock, backendTestingService)
    {
    }

    public async Task<GenericRestResponseDTOSBCourseEventWithGroupsDTOObject?> SearchCourseAsync(string searchTerm,
        int offset, int limit, CancellationToken cancellationToken = default)
    {
        // The 16 goes to the timeout parameter of PerformCallWithAuthenticationAsync. The using
        // declaration disposes the HTTP response once Body has been read and returned, as in every
        // method here.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // offset and limit are forwarded as the API's skip and take, so offset 20 with
                // limit 10 asks for the 21st through 30th matches.
                var response = await apiClient.Schedule.SearchForCourseEventsWithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(), searchTerm, cancellationToken: cancellationToken,
                    skip: offset, take: limit);
                // EnsureSuccessStatusCode throws HttpRequestException for any non-2xx status, so
                // the body of an error response is never returned.
                response.Response.EnsureSuccessStatusCode();
                return response;
            },
            16,
            cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject?> SearchGroupAsync(
        string searchTerm, int offset, int limit, CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // Same paging as SearchCourseAsync, but against student groups instead of course
                // events.
                var response = await apiClient.Schedule.SearchForStudentGroupsWithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(), searchTerm,
                    cancellationToken: cancellationToken, skip: offset, take: limit);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 16,
            cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<SBStudentGroupAndCourseEventsDTO?> GetCriteriaForStudentAsync(
        CancellationToken cancellationToken = default)
    {
        using var response = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // No student identifier is sent, so which student is meant comes only from the
                // authenticated call.
                var res = await apiClient.Schedule.GetCourseEventsAndStudentGroupsForStudentWithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                res.Response.EnsureSuccessStatusCode();
                return res;
            }, 16,
            cancellationToken: cancellationToken);
        return response.Body;
    }

    public async Task<SBStudentGroupAndCourseEventsDTO?> SaveCriteriaForStudentAsync(SBCriteriaDTO criteria,
        CancellationToken cancellationToken = default)
    {
        using var response = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // The criteria object is passed to the client unchanged. The result has the same
                // DTO type that GetCriteriaForStudentAsync returns.
                var res = await apiClient.Schedule.SaveCriteriaForStudentWithHttpMessagesAsync(criteria,
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                res.Response.EnsureSuccessStatusCode();
                return res;
            }, 16,
            cancellationToken: cancellationToken);
        return response.Body;
    }

    public async Task<SBGetScheduleUrlResponse?> GetScheduleUrlForStudentAsync(bool refresh,
        CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // The API takes refresh as text, and bool.ToString yields "True" or "False" with a
                // capital first letter, so true is sent as "True".
                var strRefresh = refresh.ToString();
                var response = await apiClient.Schedule.GetMyScheduleUrlWithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(), strRefresh,
                    cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 16,
            cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOScheduleEventObject?> GetScheduleDataForStudentAsync(
        CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // Calls the V2 schedule endpoint; the body wraps ScheduleEvent objects in the
                // generic response DTO.
                var response = await apiClient.Schedule.GetMyScheduleV2WithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(),
                    cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 16,
            cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<ScheduleEvent?> GetScheduleEventAsync(string eventId, CancellationToken cancellationToken = default)
    {
        // Returns null when the event does not exist, whether the 404 comes back as a response or
        // is raised by the client as HttpOperationException; any other failure propagates.
        try
        {
            using var result = await PerformCallWithAuthenticationAsync(
                async apiClient =>
                {
                    var response = await apiClient.Schedule.GetScheduleEventWithHttpMessagesAsync(eventId,
                        AppInfoService.GetAppVersion(),
                        cancellationToken: cancellationToken);
                    // Returning here skips EnsureSuccessStatusCode, which would otherwise throw on
                    // 404; the check after the call turns this case into null.
                    if (response.Response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // 404 is legitimate
                        return response;
                    }
                    response.Response.EnsureSuccessStatusCode();
                    return response;
                }, 12,
                cancellationToken: cancellationToken);
            // Any body carried by a 404 response is ignored, so an event is returned only from a
            // successful lookup.
            return result.Response.StatusCode == System.Net.HttpStatusCode.NotFound ? null : result.Body;
        }
        catch (HttpOperationException e)
        {
            // Covers the case where the generated client raises the 404 itself; the bare throw
            // rethrows every other status with its original stack trace.
            if (e.Response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return null;
            }

            throw;
        }
    }
}
