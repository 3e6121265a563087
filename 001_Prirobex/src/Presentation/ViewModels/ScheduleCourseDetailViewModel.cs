/*
 * Pairs a schedule course with the color the caller picks, and with a localized teaching form and
 * course time mapped from the course's codes.
 */
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleCourseDetailViewModel : ScheduleCourseViewModelBase
{
    public LocalizedString TeachingForm { get; }
    public LocalizedString CourseTime { get; }
    /// <summary>
    /// True only when the course has two or more student groups.
    /// </summary>
    public bool HasMultipleGroups => Course.StudentGroups.Count > 1;

    public ScheduleCourseDetailViewModel(ScheduleCourse course, ScheduleColor color) : base(course)
    {
        Color = color;
        TeachingForm = I18NCodeMapper.MapScheduleTeachingForm(course.TeachingForm);
        CourseTime = I18NCodeMapper.MapScheduleCourseCourseTime(course.CourseTime);
    }
}
