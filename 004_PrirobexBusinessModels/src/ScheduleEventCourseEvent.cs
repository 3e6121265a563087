/*
 * A course event linked to a schedule event, with required id, code, course code and campus, and
 * optional Swedish and English names.
 */
namespace Prirobex.Business.Models;

public class ScheduleEventCourseEvent
{
    public required string TimeEditId { get; set; }
    public required string Code { get; set; }
    public string? NameSv { get; set; }
    public string? NameEn { get; set; }
    public required string CourseCode { get; set; }
    public required string Campus { get; set; }
}
