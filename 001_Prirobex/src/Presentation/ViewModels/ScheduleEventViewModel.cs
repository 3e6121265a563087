/*
 * Presents one schedule event as a list row. The constructor picks the course label and colour: it
 * looks for the first selected course or group code that appears in the event summary, or else
 * parses a course code out of the summary and uses the fallback colour. The remaining labels are
 * read from the wrapped event on each access. The command navigates to the detail page for a given
 * row's event.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using System.Text.RegularExpressions;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleEventViewModel : ViewModelBase
{
    private readonly ScheduleEvent _scheduleEvent;

    /// <summary>
    /// Uses the Swedish name of the first teaching activity, uppercased; any missing link gives an
    /// empty string.
    /// </summary>
    public string TeachingActivityLabel => _scheduleEvent.TeachingActivities?.FirstOrDefault()?.NameSv?.ToUpperInvariant() ?? string.Empty;
    public string TimeLabel => $"{_scheduleEvent.StartDateTime:HH:mm}-{_scheduleEvent.EndDateTime:HH:mm}";

    public string LocationLabel
    {
        get
        {
            return I18N.Translate(_scheduleEvent.Rooms?.FirstOrDefault()?.NameSv,
                _scheduleEvent.Rooms?.FirstOrDefault()?.NameEn).Text ?? "";
        }
    }

    public string CourseLabel { get; }

    public Color CourseColor { get; }

    public DateOnly? DateOnly => _scheduleEvent.StartDateTime is not null ? System.DateOnly.FromDateTime(_scheduleEvent.StartDateTime.Value) : null;

    public DateTime? Start => _scheduleEvent.StartDateTime;

    public DateTime? End => _scheduleEvent.EndDateTime;

    /// <summary>
    /// Accepts six or seven letters or digits in any case, so "ab12cd" matches.
    /// </summary>
    private readonly Regex _courseCodeRegex = new("^[A-Z0-9]{6,7}$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    public ScheduleEventViewModel(ScheduleEvent scheduleEvent, List<ScheduleStartPageCriteriaItemViewModel> coursesAndGroups)
    {
        // OfType drops null codes before matching.
        var courseCodes = coursesAndGroups.Select(c => c.ItemCode).OfType<string>().ToList();
        // Match is a case-sensitive substring check in list order, so the earliest listed code
        // contained in the summary wins.
        var firstCourseCodeMatch = courseCodes.FirstOrDefault(c => scheduleEvent.Summary.Contains(c));

        if (firstCourseCodeMatch != null)
        {
            var course = coursesAndGroups.First(c => c.ItemCode == firstCourseCodeMatch);

            CourseLabel = course.ItemCode + " " + course.ItemName.Text;
            CourseColor = course.Color;
        }
        else
        {
            CourseLabel = TryToReadCourseCodeFromSummary(scheduleEvent.Summary);
            CourseColor = ScheduleColor.CourseFallbackColor.IconBackgroundColor;
        }

        _scheduleEvent = scheduleEvent;
    }

    private string TryToReadCourseCodeFromSummary(string summary)
    {
        // Example: "AB1234, Room: X" splits into "AB1234" and "Room: X"; the second is dropped for
        // containing ':', and "AB1234" is returned.
        var courseCodeInSummary = summary.Split(new[] { ",", }, StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
            .Where(item => !item.Contains(':')).ToArray();

        return courseCodeInSummary.FirstOrDefault(item => _courseCodeRegex.IsMatch(item)) ?? "";
    }

    [RelayCommand]
    public async Task ShowDetailedScheduleEventAsync(ScheduleEventViewModel scheduleEventViewModel)
    {
        if (scheduleEventViewModel is null)
        {
            return;
        }

        // Navigates using the argument's event id, not this instance's.
        await Shell.Current.GoToScheduleEventDetailPageAsync(scheduleEventViewModel._scheduleEvent.EventId);
    }
}
