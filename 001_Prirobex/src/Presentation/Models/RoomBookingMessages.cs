namespace Prirobex.Presentation.Models;

/// <summary>
/// Sent after a room is booked or unbooked, with no payload.
/// </summary>
public class RoomBookingUserDidBookOrUnbookRoom;

/// <summary>
/// Received after an error when attempting to get more data for search results, so the results page can
/// update itself.
/// </summary>
public class RoomBookingInvalidateSearchResultAfterError;

/// <summary>
/// Received after an error when attempting to get more data for my bookings, so the my bookings page can
/// update itself.
/// </summary>
public class RoomBookingInvalidateMyBookingsAfterError;
