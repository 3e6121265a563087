/*
 * One day of a room's availability: the available time slots, the date, the number of days to the
 * start date, and an empty flag with Swedish and English messages.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class StudentRoomAvailabilityDay
{
    public required List<StudentRoomAvailabilityDayTimeSlot> AvailableTimeSlots { get; set; } = new List<StudentRoomAvailabilityDayTimeSlot>();
    public int DaysToStartDate { get; set; }
    public DateOnly Date { get; set; }
    public bool IsEmpty { get; set; }
    public string? EmptyMessageSv { get; set; }
    public string? EmptyMessageEn { get; set; }
}
