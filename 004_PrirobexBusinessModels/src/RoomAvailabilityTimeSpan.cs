/*
 * One span in a room's availability: start and end, days until the start date, availability and
 * own-booking flags with booking ids, bilingual comments, and a query-match flag.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class RoomAvailabilityTimeSpan
{
    public DateTime? StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
    public int? DaysToStartDate { get; set; }
    public bool? Available { get; set; }
    public bool? BookedByMe { get; set; }
    public int[]? BookedByMeBookingIds { get; set; }
    public string? CommentSv { get; set; }
    public string? CommentEn { get; set; }
    public bool? DoesMatchQuery { get; set; }
}
