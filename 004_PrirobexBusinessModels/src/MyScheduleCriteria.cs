/*
 * A user's saved schedule criteria: whether any exist, two URL strings, and lists of courses,
 * groups and suggestions.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class MyScheduleCriteria : BackendDataObject
{
    public bool HasCriteria { get; set; }
    public string? ICalUrl { get; set; }
    public string? TimeEditUrl { get; set; }
    /// <summary>
    /// Init-only, so these list references are set at creation and cannot be replaced afterwards,
    /// although their contents can still change.
    /// </summary>
    public List<ScheduleCourse> Courses { get; init; } = new List<ScheduleCourse>();
    public List<ScheduleCourse> CourseSuggestions { get; init; } = new List<ScheduleCourse>();
    public List<ScheduleGroup> Groups { get; init; } = new List<ScheduleGroup>();
    public List<ScheduleGroup> SelectedGroupsAndSubGroups { get; init; } = new List<ScheduleGroup>();
    public List<ScheduleGroup> GroupSuggestions { get; init; } = new List<ScheduleGroup>();
}
