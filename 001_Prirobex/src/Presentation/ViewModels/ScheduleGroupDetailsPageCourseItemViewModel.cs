/*
 * Wraps one course of a student group as a read-only checkbox list row for the group details page.
 * The constructor computes each display text once, from the course and the given color.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleGroupDetailsPageCourseItemViewModel : ObservableObject, ICheckboxListItemViewModel
{
    public ScheduleGroupDetailsPageCourseItemViewModel(ScheduleStudentGroupCourse course, ScheduleColor color)
    {
        this.Title = I18N.Translate(course.CourseNameSv, course.CourseNameEn);
        this.SubTitle = I18N.FromSingleString(course.CourseCode);
        // The selection reflects the saved criteria at construction and cannot change, since the
        // property is get-only and no toggle command is offered.
        this.IsSelected = course.SavedInUserCriteria;
        this.CourseCode = course.CourseCode;
        this.Period = ScheduleCourseViewModelBase.ParsePeriod(course.StartWeek, course.EndWeek, course.CourseCode);
        // Pace is shown as a percentage string, so a pace of 50 becomes "50%".
        this.Pace = I18N.FromSingleString(course.Pace + "%");
        this.Color = color;
    }

    /// <inheritdoc/>
    public bool IsChildItem => false;

    /// <inheritdoc/>
    public IRelayCommand? ToggleCommand => null;

    /// <inheritdoc/>
    public bool IsSelected { get; }

    /// <inheritdoc/>
    public LocalizedString Title { get; }

    /// <inheritdoc/>
    public LocalizedString SubTitle { get; }

    /// <summary>
    /// Gets course code.
    /// </summary>
    public string CourseCode { get; }

    /// <summary>
    /// Gets course period.
    /// </summary>
    public LocalizedString Period { get; }

    /// <summary>
    /// Gets course pace.
    /// </summary>
    public LocalizedString Pace { get; }

    /// <summary>
    /// Gets course color.
    /// </summary>
    public ScheduleColor Color { get; }
}
