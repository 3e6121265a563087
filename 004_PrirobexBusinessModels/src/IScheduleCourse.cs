/*
 * Describes a schedule course: a code, two names, start and end weeks and pace as strings, plus
 * two settable flags.
 */
namespace  Prirobex.Business.Models;

public interface  IScheduleCourse
{
    string CourseCode { get; set; }
    string CourseNameSv { get; set; }
    string CourseNameEn { get; set; }
    string StartWeek { get; set; }
    string EndWeek { get; set; }
    string Pace { get; set; }
    bool HasBookings { get; set; }
    bool SavedInUserCriteria { get; set; }
}
