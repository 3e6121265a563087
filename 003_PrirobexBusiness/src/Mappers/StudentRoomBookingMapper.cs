/*
 * Converts the backend client's booking and unbooking responses into business results. Each
 * response overload reads its fields from Metadata.CustomResult, converts date strings with
 * DateTimeMapper and translates the client result code into the business enum. It then passes
 * Results to the list overload, which maps each booking DTO, and its room through
 * StudentRoomMapper. No state is kept, so the overloads can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using BookRoomResultCode = Prirobex.Business.Models.BookRoomResultCode;
using UnbookRoomResultCode = Prirobex.Business.Models.UnbookRoomResultCode;
using ApiBookRoomResultCode = Prirobex.Backend.BackendApiClient.Generated.Models.BookRoomResultCode;
using ApiUnbookRoomResultCode = Prirobex.Backend.BackendApiClient.Generated.Models.UnbookRoomResultCode;

namespace Prirobex.Business.Mappers;

/// <summary>
/// Has no fields, so each overload is a pure conversion, and every Map overload returns null for
/// null input.
/// </summary>
public class StudentRoomBookingMapper
{
    /// <summary>
    /// Returns null only for a null response. A response without Metadata still yields an object,
    /// and Bookings is taken from Results regardless of Metadata.
    /// </summary>
    public StudentRoomBookingResult? Map(GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult result)
    {
        if (result == null)
            return null;

        // Metadata and CustomResult may each be absent; every field below then becomes null and
        // the result code falls back to ErrorUnknownError.
        var customResult = result.Metadata?.CustomResult;
        var startDateTime = DateTimeMapper.MapWithTimeZone(customResult?.StartDateTimeString);
        var endDateTime = DateTimeMapper.MapWithTimeZone(customResult?.EndDateTimeString);

        return new StudentRoomBookingResult
        {
            EvdevanId = customResult?.EvdevanId,
            RoomExtId = customResult?.RoomExtId,
            StartDateTime = startDateTime,
            EndDateTime = endDateTime,
            BookRoomResultCode = MapBookRoomResultCode(customResult?.BookRoomResultCode),
            ErrorSv = customResult?.ErrorSv,
            ErrorEn = customResult?.ErrorEn,
            Bookings = Map(result.Results),
        };
    }

    /// <summary>
    /// Follows the booking overload but has no start or end times and translates the unbooking code
    /// instead. Bookings again comes from Results whether or not Metadata is present.
    /// </summary>
    public StudentRoomUnbookingResult? Map(GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult result)
    {
        if (result == null)
            return null;

        var customResult = result.Metadata?.CustomResult;

        return new StudentRoomUnbookingResult
        {
            EvdevanId = customResult?.EvdevanId,
            RoomExtId = customResult?.RoomExtId,
            UnbookRoomResultCode = MapUnbookRoomResultCode(customResult?.UnbookRoomResultCode),
            ErrorSv = customResult?.ErrorSv,
            ErrorEn = customResult?.ErrorEn,
            Bookings = Map(result.Results),
        };
    }

    /// <summary>
    /// A null list gives null, not an empty list. OfType drops the nulls that the element overload
    /// returns for null entries, so three DTOs with one null give two bookings, kept in input
    /// order.
    /// </summary>
    public List<StudentRoomBooking>? Map(IList<StudentRoomBookingDTO>? studentRoomBookings)
    {
        if (studentRoomBookings == null)
            return null;

        return studentRoomBookings
            .Select(studentRoomBooking => Map(studentRoomBooking))
            .OfType<StudentRoomBooking>()
            .ToList();
    }

    /// <summary>
    /// Room is mapped through StudentRoomMapper, so each booking also carries that room's
    /// availability spans. Both date strings go through the time-zone mapper, as in the response
    /// overloads.
    /// </summary>
    public StudentRoomBooking? Map(StudentRoomBookingDTO? studentRoomBooking)
    {
        if (studentRoomBooking == null)
            return null;

        return new StudentRoomBooking
        {
            BookingId = studentRoomBooking.BookingId,
            EvdevanId = studentRoomBooking.EvdevanId,
            RoomExtId = studentRoomBooking.RoomExtId,
            Room = StudentRoomMapper.Map(studentRoomBooking.Room),
            Comment = studentRoomBooking.Comment,
            StartDateTime = DateTimeMapper.MapWithTimeZone(studentRoomBooking.StartDateTimeString),
            EndDateTime = DateTimeMapper.MapWithTimeZone(studentRoomBooking.EndDateTimeString),
        };
    }

    /// <summary>
    /// Success is tested first; any code not listed, including null, becomes ErrorUnknownError, so a
    /// code newly added to the client enum must be added here too or it is reported as unknown.
    /// </summary>
    private static BookRoomResultCode MapBookRoomResultCode(ApiBookRoomResultCode? resultCode)
    {
        // Equals is called on the client constant rather than on the argument, so a null code
        // compares unequal instead of throwing.
        if (ApiBookRoomResultCode.Success.Equals(resultCode))
            return BookRoomResultCode.Success;
        // Each client member is paired with the business member of the same name. The comparisons
        // run top to bottom and the first match wins.
        return ApiBookRoomResultCode.ErrorUserNotFound.Equals(resultCode) ? BookRoomResultCode.ErrorUserNotFound
            : ApiBookRoomResultCode.ErrorRoomNotFound.Equals(resultCode) ? BookRoomResultCode.ErrorRoomNotFound
            : ApiBookRoomResultCode.ErrorNotBookableByStudents.Equals(resultCode) ? BookRoomResultCode.ErrorNotBookableByStudents
            : ApiBookRoomResultCode.ErrorRoomNotBookableBefore7.Equals(resultCode) ? BookRoomResultCode.ErrorRoomNotBookableBefore7
            : ApiBookRoomResultCode.ErrorRoomNotBookableAfter22.Equals(resultCode) ? BookRoomResultCode.ErrorRoomNotBookableAfter22
            : ApiBookRoomResultCode.ErrorTooLateToBook.Equals(resultCode) ? BookRoomResultCode.ErrorTooLateToBook
            : ApiBookRoomResultCode.ErrorTooLateToRebook.Equals(resultCode) ? BookRoomResultCode.ErrorTooLateToRebook
            : ApiBookRoomResultCode.ErrorTooEarlyToBook48H.Equals(resultCode) ? BookRoomResultCode.ErrorTooEarlyToBook48H
            : ApiBookRoomResultCode.ErrorTooEarlyToBook14D.Equals(resultCode) ? BookRoomResultCode.ErrorTooEarlyToBook14D
            : ApiBookRoomResultCode.ErrorReachedMax4Bookings.Equals(resultCode) ? BookRoomResultCode.ErrorReachedMax4Bookings
            : ApiBookRoomResultCode.ErrorReachedMax4HBooked.Equals(resultCode) ? BookRoomResultCode.ErrorReachedMax4HBooked
            : ApiBookRoomResultCode.ErrorTimeEditError.Equals(resultCode) ? BookRoomResultCode.ErrorTimeEditError
            : ApiBookRoomResultCode.ErrorBookingShouldBeMax4H.Equals(resultCode) ? BookRoomResultCode.ErrorBookingShouldBeMax4H
            : ApiBookRoomResultCode.ErrorGenericError.Equals(resultCode) ? BookRoomResultCode.ErrorGenericError
            : BookRoomResultCode.ErrorUnknownError;
    }

    /// <summary>
    /// Unlike booking codes, unbooking codes are matched by name: any client code whose Name equals
    /// a business enum member maps to it, and any other name, or null, becomes ErrorUnknownError.
    /// </summary>
    private static UnbookRoomResultCode MapUnbookRoomResultCode(ApiUnbookRoomResultCode? resultCode)
    {
        // Null must be checked first because Name is read from the code. Enum.TryParse is
        // case-sensitive here, so a Name differing only in case falls to ErrorUnknownError. A
        // purely numeric Name parses to that number even when no member has it.
        return resultCode == null
            ? UnbookRoomResultCode.ErrorUnknownError
            : resultCode.Equals(Backend.BackendApiClient.Generated.Models.UnbookRoomResultCode.Success)
                ? UnbookRoomResultCode.Success
                : System.Enum.TryParse(resultCode.Name, out UnbookRoomResultCode parsed)
                    ? parsed
                    : UnbookRoomResultCode.ErrorUnknownError;
    }
}
