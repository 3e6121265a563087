using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One course line on a group card: code, name and the course's schedule colour.
/// </summary>
public class ScheduleSimpleCourseCardViewModel
{
    public string CourseCode { get; }
    public LocalizedString CourseName { get; }
    public ScheduleColor Color { get; }

    public ScheduleSimpleCourseCardViewModel(ScheduleStudentGroupCourse course, ScheduleColor color)
    {
        CourseCode = course.CourseCode ?? "";
        CourseName = I18N.Translate(course.CourseNameSv, course.CourseNameEn);
        Color = color;
    }
}
