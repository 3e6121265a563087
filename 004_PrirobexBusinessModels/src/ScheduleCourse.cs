/*
 * A schedule course keyed by a required external id, with code, names, pace, campus, semester,
 * week range, teaching form and time, plus booking and saved flags and its student groups.
 */
namespace Prirobex.Business.Models;

/// <summary>
/// Implements IScheduleCourse, as ScheduleStudentGroupCourse does, but here ExtId is required
/// rather than nullable.
/// </summary>
public class ScheduleCourse : IScheduleCourse
{
    public required string ExtId { get; set; }
    public string? CourseCode { get; set; }
    public string? CourseNameSv { get; set; }
    public string? CourseNameEn { get; set; }
    public string? Pace { get; set; }
    public string? Campus { get; set; }
    public string? Semester { get; set; }
    public string? StartWeek { get; set; }
    public string? EndWeek { get; set; }
    public string? TeachingForm { get; set; }
    public string? CourseTime { get; set; }
    public bool HasBookings { get; set; }
    public bool SavedInUserCriteria { get; set; }
    public List<ScheduleSearchCourseGroup> StudentGroups { get; set; } = new List<ScheduleSearchCourseGroup>();
}
