using System.Collections.Generic;
using System.Linq;
using Prirobex.Business.Models;

namespace Prirobex.Extensions;

public static class ScheduleCourseExtensions
{
    /// <summary>
    /// Orders courses the way they run: by start week ("YYWW", so text order is time order), then
    /// by end week, then by course code.
    /// </summary>
    public static IEnumerable<T> OrderCourses<T>(this IEnumerable<T> courses) where T : IScheduleCourse
    {
        return courses
            .OrderBy(c => c.StartWeek)
            .ThenBy(c => c.EndWeek)
            .ThenBy(c => c.CourseCode);
    }
}
