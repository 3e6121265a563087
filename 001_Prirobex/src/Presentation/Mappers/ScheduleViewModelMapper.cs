using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Pages.Schedule;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Mappers;

/// <summary>
/// Builds the schedule cards and detail view models. Courses in the student's schedule get their
/// schedule colour from ScheduleColorService; search results, which are not in the schedule, get
/// the fallback colour.
/// </summary>
public class ScheduleViewModelMapper
{
    private readonly ScheduleColorService _scheduleColorService;

    public ScheduleViewModelMapper(ScheduleColorService scheduleColorService)
    {
        _scheduleColorService = scheduleColorService;
    }

    /// <summary>
    /// A course not yet in the schedule is shown in the colour it would get, which the page saves
    /// when the course is added.
    /// </summary>
    public ScheduleCourseDetailViewModel MapForCourseDetailsPage(ScheduleCourse course)
    {
        var colors = GetColors(new[] { course.CourseCode }, isEditMode: course.SavedInUserCriteria, isGenerated: false);
        return new ScheduleCourseDetailViewModel(course, ColorOf(colors, course.CourseCode));
    }

    public ScheduleGroupDetailViewModel MapForGroupDetailsPage(ScheduleGroup group)
    {
        return new ScheduleGroupDetailViewModel(group);
    }

    public ScheduleCourseCardViewModel MapForSearchCoursePage(ScheduleCourse course)
    {
        return new ScheduleCourseCardViewModel(course);
    }

    public ScheduleGroupCardViewModel MapForSearchGroupPage(ScheduleGroup group)
    {
        var courses = group.Courses
            .OrderCourses()
            .Select(c => new ScheduleSimpleCourseCardViewModel(c, ScheduleColor.CourseFallbackColor))
            .ToList();
        return new ScheduleGroupCardViewModel(group, courses, nameof(ScheduleSearchGroupPage));
    }

    /// <summary>
    /// The courses the student is registered on; those already in the schedule carry their colour.
    /// </summary>
    public IEnumerable<ScheduleCourseCardViewModel>? MapCoursesForAddMyCoursesPage(MyScheduleCriteria? criteria)
    {
        if (criteria == null)
        {
            return null;
        }

        var savedExtIds = criteria.Courses.Select(c => c.ExtId).ToHashSet();
        var savedCourses = criteria.CourseSuggestions.Where(c => savedExtIds.Contains(c.ExtId)).ToList();
        var colors = GetColors(savedCourses.Select(c => c.CourseCode), isEditMode: true, isGenerated: true);

        return criteria.CourseSuggestions
            .OrderCourses()
            .Select(c => savedExtIds.Contains(c.ExtId)
                ? new ScheduleCourseCardViewModel(c, ColorOf(colors, c.CourseCode))
                : new ScheduleCourseCardViewModel(c))
            .ToList();
    }

    /// <summary>
    /// The groups the student's programme registers them on. Groups already in the schedule show
    /// their courses' colours; the others show the colours the courses would get.
    /// </summary>
    public IEnumerable<ScheduleGroupCardViewModel>? MapGroupsForAddMyGroupsPage(MyScheduleCriteria? criteria)
    {
        if (criteria == null)
        {
            return null;
        }

        var savedExtIds = criteria.SelectedGroupsAndSubGroups.Select(g => g.ExtId).ToHashSet();
        return criteria.GroupSuggestions
            .Select(g => MapGroupCard(g, g.Courses,
                isEditMode: savedExtIds.Contains(g.ExtId) || g.SubGroups.Any(s => savedExtIds.Contains(s.ExtId)),
                origin: nameof(ScheduleAddMyGroupsPage)))
            .ToList();
    }

    public IEnumerable<ScheduleCourseCardViewModel>? MapCoursesForManagePage(MyScheduleCriteria? criteria)
    {
        if (criteria == null)
        {
            return null;
        }

        var colors = GetColors(criteria.Courses.Select(c => c.CourseCode), isEditMode: true, isGenerated: true);
        return criteria.Courses
            .OrderCourses()
            .Select(c => new ScheduleCourseCardViewModel(c, ColorOf(colors, c.CourseCode)))
            .ToList();
    }

    /// <summary>
    /// The saved groups, each listing only the courses chosen with it.
    /// </summary>
    public IEnumerable<ScheduleGroupCardViewModel>? MapGroupsForManagePage(MyScheduleCriteria? criteria)
    {
        if (criteria == null)
        {
            return null;
        }

        return criteria.Groups
            .Select(g => MapGroupCard(g, g.Courses.Where(c => c.SavedInUserCriteria), isEditMode: true, origin: nameof(ScheduleManagePage)))
            .ToList();
    }

    /// <summary>
    /// The start page legend: every course in the schedule, on its own or through a saved group,
    /// in its colour, followed by the saved groups.
    /// </summary>
    public List<ScheduleStartPageCriteriaItemViewModel> MapCriteriaForStartPage(MyScheduleCriteria criteria)
    {
        var groups = criteria.Groups.Concat(criteria.Groups.SelectMany(g => g.SubGroups)).ToList();
        var courses = criteria.Courses.OrderCourses()
            .Select(c => (c.CourseCode, c.CourseNameSv, c.CourseNameEn))
            .Concat(groups.SelectMany(g => g.Courses).Where(c => c.SavedInUserCriteria).OrderCourses()
                .Select(c => (c.CourseCode, c.CourseNameSv, c.CourseNameEn)))
            .Where(c => !string.IsNullOrEmpty(c.CourseCode))
            .GroupBy(c => c.CourseCode!)
            .Select(g => g.First())
            .ToList();
        var colors = GetColors(courses.Select(c => c.CourseCode), isEditMode: true, isGenerated: true);

        return courses
            .Select(c => new ScheduleStartPageCriteriaItemViewModel
            {
                ItemCode = c.CourseCode,
                ItemName = I18N.Translate(c.CourseNameSv, c.CourseNameEn),
                Color = ColorOf(colors, c.CourseCode).IconBackgroundColor,
                Icon = EvdevanIcon.Book
            })
            .Concat(criteria.SelectedGroupsAndSubGroups
                .Where(g => !string.IsNullOrEmpty(g.GroupCode))
                .Select(g => new ScheduleStartPageCriteriaItemViewModel
                {
                    ItemCode = g.GroupCode,
                    ItemName = I18N.Translate(g.GroupNameSv, g.GroupNameEn),
                    Color = ScheduleColor.GroupColor.IconBackgroundColor,
                    Icon = EvdevanIcon.Group
                }))
            .ToList();
    }

    private ScheduleGroupCardViewModel MapGroupCard(ScheduleGroup group, IEnumerable<ScheduleStudentGroupCourse> groupCourses, bool isEditMode, string origin)
    {
        var courses = groupCourses.OrderCourses().ToList();
        var colors = GetColors(courses.Select(c => c.CourseCode), isEditMode, isGenerated: false);
        var courseViewModels = courses
            .Select(c => new ScheduleSimpleCourseCardViewModel(c, ColorOf(colors, c.CourseCode)))
            .ToList();
        return new ScheduleGroupCardViewModel(group, courseViewModels, origin);
    }

    /// <summary>
    /// Courses without a code get no colour of their own; ColorOf gives them the fallback colour.
    /// </summary>
    private Dictionary<string, ScheduleColor> GetColors(IEnumerable<string?> courseCodes, bool isEditMode, bool isGenerated)
    {
        var codes = courseCodes.Where(c => !string.IsNullOrEmpty(c)).OfType<string>().Distinct().ToArray();
        return _scheduleColorService.GetColorForCourseCodes(codes, isEditMode, isGenerated);
    }

    private static ScheduleColor ColorOf(Dictionary<string, ScheduleColor> colors, string? courseCode) =>
        courseCode != null && colors.TryGetValue(courseCode, out var color) ? color : ScheduleColor.CourseFallbackColor;
}
