/*
 * Describes one campus bus stop: its id, locality, campus name and campus id, display name,
 * coordinates, and four flags that mark it as a start point.
 */
namespace Prirobex.Business.Models;

public class CampusBusStop
{
    public int BusStopId { get; set; }
    public string BusStopLocalityName { get; set; }
    public string BusStopCampus { get; set; }
    public int BusStopCampusId { get; set; }
    public string BusStopName { get; set; }
    public double BusStopLocationLat { get; set; }
    public double BusStopLocationLon { get; set; }
    public bool IsNorrkopingStart { get; set; }
    public bool IsNorrkopingHospitalStart { get; set; }
    public bool IsUsStart { get; set; }
    public bool IsVallaStart { get; set; }
}
