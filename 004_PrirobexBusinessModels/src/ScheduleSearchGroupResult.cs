/*
 * Groups returned by a schedule group search; the list starts empty.
 */
namespace Prirobex.Business.Models;

public class ScheduleSearchGroupResult
{
    public List<ScheduleGroup> Groups { get; set; } = new List<ScheduleGroup>();
}
