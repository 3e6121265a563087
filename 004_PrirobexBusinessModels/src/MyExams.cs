/*
 * The user's exams in three lists: booked, suggested and pre-bookings. Each list may be null.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class MyExams : BackendDataObject
{
    public List<Examination>? BookedExams { get; set; }
    public List<Examination>? SuggestedExams { get; set; }
    public List<Examination>? PreBookings { get; set; }
}
