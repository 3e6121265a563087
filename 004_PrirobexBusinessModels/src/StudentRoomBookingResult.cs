/*
 * Outcome of booking a room: EvdevanId, room id and name, start and end times, a
 * BookRoomResultCode, Swedish and English error texts, a client error flag and message, and an
 * optional list of bookings.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class StudentRoomBookingResult
{
    public string? EvdevanId { get; set; }
    public string? RoomExtId { get; set; }
    public string? RoomName { get; set; }
    public DateTime? StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
    public BookRoomResultCode BookRoomResultCode { get; set; }
    public string? ErrorSv { get; set; }
    public string? ErrorEn { get; set; }
    public bool IsClientError { get; set; }
    public string? ClientErrorMessage { get; set; }
    public List<StudentRoomBooking>? Bookings { get; set; }
}
