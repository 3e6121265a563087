/*
 * One room booking: an optional booking id, EvdevanId and room id, the required room details, a
 * comment, and start and end times.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class StudentRoomBooking
{
    public int? BookingId { get; set; }
    public string? EvdevanId { get; set; }
    public string? RoomExtId { get; set; }
    public required StudentRoom Room { get; set; }
    public string? Comment { get; set; }
    public DateTime? StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
}
