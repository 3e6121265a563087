/*
 * Groups found by a course search, built from a shared base of ids, parent id, names, code and
 * saved flag.
 */
namespace Prirobex.Business.Models;

public class ScheduleSearchCourseGroupBase
{
    public string? GroupExtId { get; set; }
    public int GroupId { get; set; }
    public int? ParentGroupId { get; set; }
    public string? GroupNameSv { get; set; }
    public string? GroupNameEn { get; set; }
    public string? GroupCode { get; set; }
    public bool SavedForUser { get; set; }
}

/// <summary>
/// Adds one level of subgroups, which have no subgroups of their own.
/// </summary>
public class ScheduleSearchCourseGroup : ScheduleSearchCourseGroupBase
{
    /// <summary>
    /// Get-only, so callers add to this list rather than replace it.
    /// </summary>
    public List<ScheduleSearchCourseSubGroup> SubGroups { get; } = new List<ScheduleSearchCourseSubGroup>();
}
