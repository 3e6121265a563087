/*
 * Enumerates the outcomes of a room booking attempt: zero means success and every other value is
 * an error code.
 */
namespace Prirobex.Business.Models;

public enum BookRoomResultCode
{
    Success = 0,
    ErrorUserNotFound = 1,
    ErrorRoomNotFound = 2,
    ErrorNotBookableByStudents = 3,
    ErrorRoomNotBookableBefore7 = 4,
    ErrorRoomNotBookableAfter22 = 5,
    ErrorTooLateToBook = 6,
    ErrorTooLateToRebook = 7,
    ErrorTooEarlyToBook48H = 8,
    ErrorTooEarlyToBook14D = 9,
    ErrorReachedMax4Bookings = 10,
    ErrorReachedMax4HBooked = 11,
    ErrorBookingShouldBeMax4H = 12,
    ErrorGenericError = 13,
    ErrorTimeEditError = 14,
    ErrorUnknownError = 15,
    /// <summary>
    /// Explicit values keep each code's number stable even if members are reordered.
    /// </summary>
    InternalError = 16
}
