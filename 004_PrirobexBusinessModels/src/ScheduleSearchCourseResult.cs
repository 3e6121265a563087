/*
 * Courses returned by a schedule course search; the list starts empty.
 */
namespace Prirobex.Business.Models;

public class ScheduleSearchCourseResult
{
    public List<ScheduleCourse> Courses { get; set; } = new List<ScheduleCourse>();
}
