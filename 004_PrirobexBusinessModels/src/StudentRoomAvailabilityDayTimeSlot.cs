/*
 * An availability slot that holds start times and is seeded with one entry, so Start and End have
 * data.
 */
namespace Prirobex.Business.Models;

public class StudentRoomAvailabilityDayTimeSlot
{
    public List<DateTime> TimeSpans { get; }
    public DateTime Start => TimeSpans.First();
    /// <summary>
    /// Entries at 10:00 and 11:00 give an end of 12:00.
    /// </summary>
    public DateTime End => TimeSpans.Last().AddHours(1);

    public StudentRoomAvailabilityDayTimeSlot(DateTime firstDateTime)
    {
        TimeSpans = new List<DateTime>() { firstDateTime };
    }
}
