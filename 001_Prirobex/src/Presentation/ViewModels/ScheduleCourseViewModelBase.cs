/*
 * Builds the display values shown for one scheduled course from a ScheduleCourse, resolving
 * localized name, campus and study period once in the constructor. The other properties read the
 * wrapped course each time they are accessed. Subclasses can change Color through its protected
 * setter.
 */
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleCourseViewModelBase
{
    protected readonly ScheduleCourse Course;
    public string ExtId => Course.ExtId ?? "";
    public string CourseCode => Course.CourseCode ?? "";
    public LocalizedString CourseName { get; }
    public LocalizedString Location { get; }
    public LocalizedString Period { get; }
    public string Pace => Course.Pace + "%";
    public bool HasNoBookings => !Course.HasBookings;
    /// <summary>
    /// Starts as the fallback course colour until a subclass assigns another.
    /// </summary>
    public ScheduleColor Color { get; protected set; } = ScheduleColor.CourseFallbackColor;

    public ScheduleCourseViewModelBase(ScheduleCourse course)
    {
        Course = course;
        CourseName = I18N.Translate(course.CourseNameSv, course.CourseNameEn);
        Location = I18NCodeMapper.MapCampus(course.Campus);
        Period = ParsePeriod(course);
    }

    private static LocalizedString ParsePeriod(ScheduleCourse course)
    {
        return ParsePeriod(course.StartWeek, course.EndWeek, course.CourseCode);
    }

    /// <summary>
    /// Each week argument is read as two year characters followed by two week characters, and
    /// leading zeros are trimmed from the week, so "05" becomes "5". If the years match, the format
    /// receives the start and end weeks; otherwise it also receives the end year.
    /// </summary>
    internal static LocalizedString ParsePeriod(string startYearWeek, string endYearWeek, string courseCode)
    {
        LocalizedString? result = null;
        try
        {
            // If either value is null or empty, result stays null and the raw fallback below is
            // used.
            if (!string.IsNullOrEmpty(startYearWeek) && !string.IsNullOrEmpty(endYearWeek))
            {
                var startYear = startYearWeek.Substring(0, 2);
                var startWeek = startYearWeek.Substring(2, 2).TrimStart('0');
                var endYear = endYearWeek.Substring(0, 2);
                var endWeek = endYearWeek.Substring(2, 2).TrimStart('0');

                result = startYear.Equals(endYear)
                    ? I18N.Translate("Schedule_Format_SchemaWeekPeriodFormat", s => string.Format(s, startWeek, endWeek))
                    : I18N.Translate("Schedule_Format_SchemaWeekAndYearPeriodFormat", s => string.Format(s, startWeek, endWeek, endYear));
            }
        }
        catch (Exception)
        {
            // A value shorter than four characters makes Substring throw, which lands here; the
            // failure is reported with the course code and both raw values, and the method still
            // returns a value.
            ReportUtil.ReportEvent("Schedule_ParsePeriodFailed", ReportUtil.CreateProperties("ScheduleSearchCourse",
                ("CourseCode", courseCode),
                ("StartWeek", startYearWeek),
                ("EndWeek", endYearWeek))
            );
        }

        // Fallback joins the raw inputs with a hyphen, so an empty start and an end "x" give "-x".
        return result ?? I18N.FromSingleString($"{startYearWeek}-{endYearWeek}");
    }
}
