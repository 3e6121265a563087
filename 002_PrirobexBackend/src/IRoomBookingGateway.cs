using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Backend;

/// <summary>
/// Room search, booking and unbooking for the signed-in user.
/// </summary>
public interface IRoomBookingGateway
{
    /// <summary>
    /// Returns all room bookings from a user
    /// </summary>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<IList<StudentRoomBookingDTO>> GetMyRoomBookingsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns rooms based on the parameters given. Returned rooms will be free in the timespan given
    /// </summary>
    /// <param name="campuses">Campus ids</param>
    /// <param name="buildings">Building names</param>
    /// <param name="startDateTimeStr">Start date as iso 8601 string</param>
    /// <param name="endDateTimeStr">End date as iso 8601 string</param>
    /// <param name="limit">Limit on results</param>
    /// <param name="skipRoomsExtIds">Any rooms you don't want to be included in the results</param>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<GenericRestResponseDTOStudentRoomDTOFindRoomsResult> FindRoomsAsync(
        IList<string> campuses,
        IList<string> buildings,
        string startDateTimeStr,
        string endDateTimeStr,
        int limit = 10,
        string[] skipRoomsExtIds = default,
        CancellationToken cancellationToken = default,
        string overrideDateTimeString = null);

    /// <summary>
    /// Takes a room external ID and returns the room if it exists
    /// </summary>
    /// <param name="roomExtId">The rooms external ID</param>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<StudentRoomDTO> GetRoomAsync(string roomExtId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Book a room in the given timespan. Backend checks so that the room is bookable for the user
    /// </summary>
    /// <param name="roomExtId">Room external ID</param>
    /// <param name="startDateTimeStr">Timespans start DateTime as iso 8601 string</param>
    /// <param name="endDateTimeStr">Timespans end DateTime as iso 8601 string</param>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult> BookRoomAsync(string roomExtId, string startDateTimeStr, string endDateTimeStr, CancellationToken cancellationToken = default);

    /// <summary>
    /// Unbooks a room which has a room booking from a user
    /// </summary>
    /// <param name="roomExtId">Room external ID</param>
    /// <param name="bookingId">BookingId from BookingResult</param>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult> UnBookRoomAsync(string roomExtId, int? bookingId, CancellationToken cancellationToken = default);
}
