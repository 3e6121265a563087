/*
 * One run of a route, kept as an ordered list of stops.
 */
namespace Prirobex.Business.Models;

public class CampusBusTimeTableRouteInstance
{
    public List<CampusBusTimeTableRouteInstanceStop> Stops { get; set; } = new List<CampusBusTimeTableRouteInstanceStop>();
}
