/*
 * Wraps the TALV3 exam endpoints of the generated backend API client for listing, searching,
 * booking, unbooking and special-needs calls. As in ScheduleGateway, each method passes a lambda
 * to the inherited PerformCallWithAuthenticationAsync. The lambda builds any request DTO, calls
 * one TALV3 method with the app version, and throws through EnsureSuccessStatusCode on a non-2xx
 * status. Only GetMyExamsAsync, GetExamByIdAsync and GetMySpecialNeedsAsync pass retryCount 1; the
 * rest use the base default. Timeouts run from 10 to 30, or fall back to the base default where
 * none is given. Each method disposes the response and returns only its Body.
 */
using Prirobex.Backend.BackendApiClient.Generated;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Prirobex.Backend;

// ReSharper disable once IdentifierTypo
internal class TalExamGateway : GatewayBase, ITalExamGateway
{
    /// <summary>
    /// Holds no state beyond what GatewayBase keeps; the six dependencies are forwarded unchanged.
    /// </summary>
    public TalExamGateway(ILogger<GatewayBase> logger, IOptions<BackendApiConfig> backendApiConfigOptions,
        IBackendApiTokenProvider tokenProvider, IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService)
        :base(logger, backendApiConfigOptions, tokenProvider, appInfoService, clock, backendTestingService)
    {
    }

    public async Task<TALMyExamsV3DTO?> GetMyExamsAsync(CancellationToken cancellationToken = default)
    {
        // Named arguments set timeout 12 and retryCount 1; no input beyond the cancellation token
        // is needed to list the user's exams.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                var response = await apiClient.TALV3.GetMyExamsWithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(),
                    cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            },
            timeout: 12f,
            cancellationToken: cancellationToken, retryCount: 1);

        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOObject?> GetExamByIdAsync(int eventId,
        CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // skipSpecialNeeds is always sent as true, and callers of this method cannot
                // change it.
                var response = await apiClient.TALV3.GetExamByEventIdWithHttpMessagesAsync(eventId,
                    AppInfoService.GetAppVersion(), skipSpecialNeeds: true,
                    cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            },
            timeout: 10f,
            cancellationToken: cancellationToken, retryCount: 1);

        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOObject?> SearchExamByCourseCodeAsync(string searchQuery,
        int offset, int limit, CancellationToken cancellationToken = default)
    {
        // Neither timeout nor retry count is given, so both take the defaults of
        // PerformCallWithAuthenticationAsync. offset and limit travel as skip and take, as in the
        // schedule searches.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                var response = await apiClient.TALV3.GetExamsBySearchWithHttpMessagesAsync(
                    searchQuery,
                    AppInfoService.GetAppVersion(),
                    skip: offset,
                    take: limit,
                    cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOTALBookingResult> RegisterExamAsync(int eventId,
        string testCode, string courseCode, CancellationToken cancellationToken = default)
    {
        // Booking uses timeout 24 and leaves the retry count to the base default, unlike the read
        // calls that set retryCount 1.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // eventId is placed both in the route argument and inside the booking DTO, so the
                // two always match.
                var bookingDetails = new TALExamBookingDTO()
                {
                    EventId = eventId, TestCode = testCode, CourseCode = courseCode
                };
                var response = await apiClient.TALV3.BookWithHttpMessagesAsync(eventId, bookingDetails,
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 24,
            cancellationToken: cancellationToken);

        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult> UnRegisterExamAsync(int eventId,
        CancellationToken cancellationToken = default)
    {
        // Unbooking needs only the event id, so no DTO is built; timeout is 24 as for booking.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                var response = await apiClient.TALV3.UnbookWithHttpMessagesAsync(eventId,
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 24,
            cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOTALBookingResult> PreRegisterExamAsync(int eventId,
        string testCode, string courseCode, CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // Same fields as in RegisterExamAsync, plus a pre-book type fixed to MaxPlats and
                // an empty message, so callers can choose neither.
                var bookingDetails = new TALExamBookingDTO()
                {
                    EventId = eventId,
                    TestCode = testCode,
                    CourseCode = courseCode,
                    TalPreBookType = TALPreBookType.MaxPlats,
                    TalPreBookMessage = ""
                };
                var response = await apiClient.TALV3.PreBookWithHttpMessagesAsync(eventId, bookingDetails,
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 24,
            cancellationToken: cancellationToken);

        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOTALComputerBookingResult> BookComputerForExamAsync(
        int eventId, CancellationToken cancellationToken = default)
    {
        // Keyed only by eventId and, like UnbookComputerForExamAsync, relies on the base default
        // timeout and retry count.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                var response = await apiClient.TALV3.ComputerBookWithHttpMessagesAsync(eventId,
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult> UnbookComputerForExamAsync(
        int eventId, CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                var response = await apiClient.TALV3.ComputerUnbookWithHttpMessagesAsync(eventId,
                    AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, cancellationToken: cancellationToken);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALSpecialNeedTerminObject?> GetMySpecialNeedsAsync(
        CancellationToken cancellationToken = default)
    {
        // Timeout 24 with retryCount 1 is the only combination here of the longer timeout with an
        // explicit retry.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                var response = await apiClient.TALV3.GetMySpecialNeedsWithHttpMessagesAsync(
                    AppInfoService.GetAppVersion(),
                    cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 24,
            cancellationToken: cancellationToken, retryCount: 1);
        return result.Body;
    }

    public async Task<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>
        SaveSpecialNeedsAsync(int eventId,
            IEnumerable<int> specialNeedStudentIds, CancellationToken cancellationToken = default)
    {
        // Timeout 30 is the largest value used in this file.
        using var result = await PerformCallWithAuthenticationAsync(
            async apiClient =>
            {
                // The DTO is built inside the lambda, so specialNeedStudentIds is enumerated
                // afresh each time the lambda runs. ToList fixes the projection for that one
                // request: an empty sequence sends an empty list, and ids 3 and 7 become two
                // entries with SPECIALNEEDSTUDENTID 3 and 7.
                var registration = new TALSaveExamSpecialNeedsDTO()
                {
                    EventId = eventId,
                    SpecialNeedsForExamination = specialNeedStudentIds.Select(x =>
                        new TALExamSpecialNeedDTO()
                        {
                            SPECIALNEEDSTUDENTID = x
                        }).ToList()
                };
                // eventId is passed both as the route value and in the DTO, as in the booking
                // calls.
                var response =
                    await apiClient.TALV3.SaveSpecialNeedsForExamWithHttpMessagesAsync(eventId, registration,
                        AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
                response.Response.EnsureSuccessStatusCode();
                return response;
            }, 30, cancellationToken: cancellationToken);
        return result.Body;
    }
}
