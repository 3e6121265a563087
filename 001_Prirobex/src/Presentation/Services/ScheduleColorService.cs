using Prirobex.Business.Models;
using Prirobex.Data;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Services;

/// <summary>
/// Gives each course of the schedule its own colour from the palette and keeps it in the
/// preferences, so a course has the same colour on every page and after a restart.
/// </summary>
public class ScheduleColorService
{
    private readonly IPreferenceService _preferenceService;
    private readonly object _lock = new();

    public ScheduleColorService(IPreferenceService preferenceService)
    {
        _preferenceService = preferenceService;
    }

    /// <summary>
    /// A code with a saved colour keeps it. Any other code gets the palette colour used least by
    /// the saved colours and the ones handed out before it in this call, ties going to palette
    /// order. New colours are saved at once when the courses already stand in the schedule (edit
    /// mode) or are shown there without the user choosing them (generated); otherwise they are
    /// only a proposal that SaveColor/SaveColors stores when the user saves.
    /// </summary>
    public Dictionary<string, ScheduleColor> GetColorForCourseCodes(string[] courseCodes, bool isEditMode, bool isGenerated)
    {
        lock (_lock)
        {
            var savedColors = GetSavedColors();
            var result = new Dictionary<string, ScheduleColor>();
            var newColors = new List<ScheduleCourseColorPair>();

            foreach (var courseCode in courseCodes.Distinct())
            {
                var savedColor = savedColors.FirstOrDefault(x => x.CourseCode == courseCode);
                if (savedColor != null)
                {
                    result[courseCode] = savedColor.Color;
                    continue;
                }

                var color = GetLeastUsedColor(savedColors.Select(x => x.Color).Concat(result.Values));
                result[courseCode] = color;
                newColors.Add(new ScheduleCourseColorPair(courseCode, color));
            }

            if ((isEditMode || isGenerated) && newColors.Any())
            {
                _preferenceService.SetScheduleCourseColors(savedColors.Concat(newColors).ToArray());
            }

            return result;
        }
    }

    public void SaveColor(string courseCode, ScheduleColor color)
    {
        lock (_lock)
        {
            var savedColors = GetSavedColors();
            SetColor(savedColors, courseCode, color);
            _preferenceService.SetScheduleCourseColors(savedColors.ToArray());
        }
    }

    public void SaveColors(List<ScheduleGroupDetailsPageCourseItemViewModel> courses)
    {
        lock (_lock)
        {
            var savedColors = GetSavedColors();
            foreach (var course in courses)
            {
                SetColor(savedColors, course.CourseCode, course.Color);
            }

            _preferenceService.SetScheduleCourseColors(savedColors.ToArray());
        }
    }

    /// <summary>
    /// Drops the saved colours of courses that are no longer in the schedule, neither on their own
    /// nor through a saved group, so their colours are free again.
    /// </summary>
    public void CleanupSavedColors(MyScheduleCriteria? criteria)
    {
        if (criteria == null)
        {
            return;
        }

        var groups = criteria.Groups.Concat(criteria.Groups.SelectMany(g => g.SubGroups));
        var courseCodesInUse = criteria.Courses.Select(c => c.CourseCode)
            .Concat(groups.SelectMany(g => g.Courses).Select(c => c.CourseCode))
            .OfType<string>()
            .ToHashSet();

        lock (_lock)
        {
            var savedColors = GetSavedColors();
            var keptColors = savedColors.Where(x => courseCodesInUse.Contains(x.CourseCode)).ToArray();
            if (keptColors.Length != savedColors.Count)
            {
                _preferenceService.SetScheduleCourseColors(keptColors);
            }
        }
    }

    private List<ScheduleCourseColorPair> GetSavedColors() =>
        _preferenceService.GetScheduleCourseColors().OfType<ScheduleCourseColorPair>().ToList();

    private static void SetColor(List<ScheduleCourseColorPair> savedColors, string courseCode, ScheduleColor color)
    {
        var savedColor = savedColors.FirstOrDefault(x => x.CourseCode == courseCode);
        if (savedColor != null)
        {
            savedColor.Color = color;
        }
        else
        {
            savedColors.Add(new ScheduleCourseColorPair(courseCode, color));
        }
    }

    private static ScheduleColor GetLeastUsedColor(IEnumerable<ScheduleColor> usedColors)
    {
        var usedColorNames = usedColors.Select(x => x.Name).ToList();
        return ScheduleColor.AllColors
            .OrderBy(color => usedColorNames.Count(name => name == color.Name))
            .ThenBy(color => color.Order)
            .First();
    }
}
