/*
 * One stop in a run: name, time text, a see-closest flag, and optional hour and minute.
 */
namespace Prirobex.Business.Models;

public class CampusBusTimeTableRouteInstanceStop
{
    public string? StopName { get; set; }
    public string? StopTime { get; set; }
    public bool StopTimeSeeClosest { get; set; }
    public int? StopTimeHour { get; set; }
    public int? StopTimeMinute { get; set; }
}
