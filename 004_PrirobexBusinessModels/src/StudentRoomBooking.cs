using System.Text.Json.Serialization;
using Prirobex.Commons.RoomBooking.Client.StudentRoomController;
using Prirobex.Commons.RoomBooking.Exceptions;
using Prirobex.Commons.RoomBooking.Extensions;
using Prirobex.Commons.RoomBooking.Models;

namespace Prirobex.Business.Models;

public class StudentRoomBooking
{
    public int? BookingId { get; set; }
    public string? EvdevanId { get; set; }
    public string? RoomExtId { get; set; }
    /// <summary>
    /// Room is required and RoomExtId separate; nothing here keeps RoomExtId equal to Room.ExtId.
    /// </summary>
    public required StudentRoom Room { get; set; }
    public string? Comment { get; set; }
    public DateTime? StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
}
