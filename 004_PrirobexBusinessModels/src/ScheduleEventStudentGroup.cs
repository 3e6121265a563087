/*
 * A student group on a schedule event, with required id, code and Swedish and English names.
 */
namespace Prirobex.Business.Models;

public class ScheduleEventStudentGroup
{
    public required string TimeEditId { get; set; }
    public required string Code { get; set; }
    public required string NameSv { get; set; }
    public required string NameEn { get; set; }
}
