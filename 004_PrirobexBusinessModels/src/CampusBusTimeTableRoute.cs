/*
 * A titled timetable route that holds its runs; Title must be set at creation.
 */
namespace Prirobex.Business.Models;

public class CampusBusTimeTableRoute
{
    public required string Title { get; set; }
    public List<CampusBusTimeTableRouteInstance> Instances { get; set; } = new List<CampusBusTimeTableRouteInstance>();
}
