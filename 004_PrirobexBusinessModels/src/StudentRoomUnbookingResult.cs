/*
 * Outcome of cancelling a room booking. It mirrors StudentRoomBookingResult but carries an
 * UnbookRoomResultCode and no times, and may include a list of bookings.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class StudentRoomUnbookingResult
{
    public string? EvdevanId { get; set; }
    public string? RoomExtId { get; set; }
    public string? RoomName { get; set; }
    public UnbookRoomResultCode UnbookRoomResultCode { get; set; }
    public string? ErrorSv { get; set; }
    public string? ErrorEn { get; set; }
    public bool IsClientError { get; set; }
    public string? ClientErrorMessage { get; set; }
    public List<StudentRoomBooking>? Bookings { get; set; }
}
