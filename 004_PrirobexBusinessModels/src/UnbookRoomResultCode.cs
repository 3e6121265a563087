namespace Prirobex.Business.Models;

/// <summary>
/// Zero is Success, so an unset code reads as success; append new codes after 8.
/// </summary>
public enum UnbookRoomResultCode
{
    Success = 0,
    ErrorBookingNotFound = 1,
    ErrorNotAllowedBookingNotStudentBooking = 2,
    ErrorNotAllowedBookingDoesNotBelongToUnbooker = 3,
    ErrorTooLateToUnbook = 4,
    ErrorRoomNotFound = 5,
    ErrorTimeEditError = 6,
    ErrorUnknownError = 7,
    InternalError = 8
}
