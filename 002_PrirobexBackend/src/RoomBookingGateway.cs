/*
 * Wraps the student room-booking endpoints: listing the user's bookings, searching rooms with
 * availability, reading one room, and booking or cancelling a room. Every method goes through the
 * inherited authenticated call helper, so each request carries the logon token and the app
 * version. A 401 leads to one token refresh and a second attempt with a new proxy. Each lambda
 * throws on a non-success status. The methods differ in timeout, retry count and how much of the
 * response body they return.
 */
using System.Collections.Generic;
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

/// <summary>
/// The constructor takes ILogger&lt;RoomBookingGateway&gt;, which the base accepts because
/// ILogger&lt;T&gt; is covariant. Request log lines from this gateway therefore carry its own
/// category rather than GatewayBase.
/// </summary>
internal class RoomBookingGateway : GatewayBase, IRoomBookingGateway
{
    /// <inheritdoc />
    public RoomBookingGateway(ILogger<RoomBookingGateway> logger, IOptions<BackendApiConfig> backendApiConfigOptions, IBackendApiTokenProvider tokenProvider, IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService) : base(logger, backendApiConfigOptions, tokenProvider, appInfoService, clock, backendTestingService)
    {
    }

    /// <inheritdoc />
    public async Task<IList<StudentRoomBookingDTO>> GetMyRoomBookingsAsync(CancellationToken cancellationToken = default)
    {
        // Named arguments give a 12-second timeout and one retry. Only the Results list inside the
        // response wrapper is returned.
        using var result = await PerformCallWithAuthenticationAsync(async apiClient =>
        {
            var response = await apiClient.StudentRoomBooking.GetBookingsWithHttpMessagesAsync(AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, timeout: 12, retryCount: 1, cancellationToken: cancellationToken);
        return result.Body.Results;
    }

    /// <inheritdoc />
    public async Task<GenericRestResponseDTOStudentRoomDTOFindRoomsResult> FindRoomsAsync(IList<string> campuses, IList<string> buildings, string startDateTimeStr, string endDateTimeStr, int limit = 10, string[]/*?*/ skipRoomsExtIds = null, CancellationToken cancellationToken = default, string/*?*/ overrideDateTimeString = null)
    {
        // Search is allowed 20 seconds and no retries, and the whole wrapper body is returned.
        using var result = await PerformCallWithAuthenticationAsync(async apiClient =>
        {
            // All search criteria travel in one query DTO. Limit defaults to 10, and
            // skipRoomsExtIds and overrideDateTimeString are passed through even when null.
            var response = await apiClient.StudentRoomBooking.FindRoomsWithAvailabilityV2WithHttpMessagesAsync(new FindStudentRoomsQueryV2DTO { Limit = limit, SkipRoomsExtIds = skipRoomsExtIds, Campuses = campuses, Buildings = buildings, StartDateTimeString = startDateTimeStr, EndDateTimeString = endDateTimeStr, OverrideDateTimeString = overrideDateTimeString }, AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 20, cancellationToken: cancellationToken);
        return result.Body;
    }

    /// <inheritdoc />
    public async Task<StudentRoomDTO> GetRoomAsync(string roomExtId, CancellationToken cancellationToken = default)
    {
        // The positional 10 and 1 are the timeout in seconds and the retry count.
        using var result = await PerformCallWithAuthenticationAsync(async apiClient =>
        {
            var response = await apiClient.StudentRoomBooking.GetRoomWithAvailabilityWithHttpMessagesAsync(roomExtId, AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 10, 1, cancellationToken);
        return result.Body;
    }

    /// <inheritdoc />
    public async Task<GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult> BookRoomAsync(string roomExtId, string startDateTimeStr, string endDateTimeStr, CancellationToken cancellationToken = default)
    {
        // Booking is allowed 24 seconds with no retries.
        using var result = await PerformCallWithAuthenticationAsync(async apiClient =>
        {
            // The booking is sent with an empty comment, and the start and end strings go out
            // exactly as the caller passed them.
            var bookRoomData = new StudentRoomBookingDTO { RoomExtId = roomExtId, StartDateTimeString = startDateTimeStr, EndDateTimeString = endDateTimeStr, Comment = "" };

            var response = await apiClient.StudentRoomBooking.BookWithHttpMessagesAsync(bookRoomData, AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 24, cancellationToken: cancellationToken);
        return result.Body;
    }

    /// <inheritdoc />
    public async Task<GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult> UnBookRoomAsync(string roomExtId, int? bookingId, CancellationToken cancellationToken = default)
    {
        // Cancelling sends only the room id and the nullable booking id, leaving the other booking
        // fields unset, with the same 24 seconds and no retries as booking.
        using var result = await PerformCallWithAuthenticationAsync(async apiClient =>
        {
            var response = await apiClient.StudentRoomBooking.UnbookWithHttpMessagesAsync(new StudentRoomBookingDTO { RoomExtId = roomExtId, BookingId = bookingId }, AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 24, cancellationToken: cancellationToken);
        return result.Body;
    }
}
