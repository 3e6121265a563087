/*
 * A teacher on a schedule event, given by a required id and display name.
 */
namespace Prirobex.Business.Models;

public class ScheduleEventTeacher
{
    public required string EvdevanId { get; set; }
    public required string DisplayName { get; set; }
}
