/*
 * A student group keyed by a required external id. SubGroups holds further ScheduleGroup objects,
 * so groups can nest to any depth.
 */
namespace Prirobex.Business.Models;

public class ScheduleGroup
{
    public required string ExtId { get; set; }
    public string? GroupCode { get; set; }
    public string? GroupNameSv { get; set; }
    public string? GroupNameEn { get; set; }
    /// <summary>
    /// HasBookings is nullable here, unlike in the course types.
    /// </summary>
    public bool? HasBookings { get; set; }
    public bool SavedInUserCriteria { get; set; }
    public required List<ScheduleGroup> SubGroups { get; set; } = new List<ScheduleGroup>();
    public required List<ScheduleStudentGroupCourse> Courses { get; set; } = new List<ScheduleStudentGroupCourse>();
}
