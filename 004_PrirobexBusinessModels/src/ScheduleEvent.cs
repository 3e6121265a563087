/*
 * One calendar event: a required id, optional start and end times, summary, comment and
 * information texts, an optional video meeting, and lists of teaching activities, rooms, student
 * groups, course events, course codes and teachers.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ScheduleEvent
{
    /// <summary>
    /// All required members must be supplied at creation, so their empty-list defaults are always
    /// replaced.
    /// </summary>
    public required string EventId { get; set; }
    public DateTime? StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
    public required string Summary { get; set; }
    public required string Comment { get; set; }
    public ScheduleEventVideoConf? VideoConf { get; set; }
    public required string Information { get; set; }
    public required List<ScheduleEventTeachingActivity> TeachingActivities { get; set; } = new List<ScheduleEventTeachingActivity>();
    public required List<ScheduleEventRoom> Rooms { get; set; } = new List<ScheduleEventRoom>();
    public required List<ScheduleEventStudentGroup> StudentGroups { get; set; } = new List<ScheduleEventStudentGroup>();
    public required List<ScheduleEventCourseEvent> CourseEvents { get; set; } = new List<ScheduleEventCourseEvent>();
    /// <summary>
    /// Typed as IList rather than List, so any IList implementation can be assigned.
    /// </summary>
    public required IList<string> CourseCodes { get; set; } = new List<string>();
    public required List<ScheduleEventTeacher> Teachers { get; set; } = new List<ScheduleEventTeacher>();
}
