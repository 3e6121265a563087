/*
 * A course attached to a student group. It implements IScheduleCourse with a nullable ExtId and
 * fewer details than ScheduleCourse: code, names, week range, pace, and booking and saved flags.
 */
namespace Prirobex.Business.Models;

public class ScheduleStudentGroupCourse : IScheduleCourse
{
    public string? ExtId { get; set; }
    public string? CourseCode { get; set; }
    public string? CourseNameSv { get; set; }
    public string? CourseNameEn { get; set; }
    public string? StartWeek { get; set; }
    public string? EndWeek { get; set; }
    public string? Pace { get; set; }
    public bool HasBookings { get; set; }
    public bool SavedInUserCriteria { get; set; }
}
