/*
 * Bus timetable payload with an inherited timestamp, holding routes and Swedish and English legend
 * lines; each list starts empty.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Config;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class CampusBusTimeTable : BackendDataObject
{
    public List<CampusBusTimeTableRoute> Routes { get; set; } = new List<CampusBusTimeTableRoute>();
    public List<string> LegendSv { get; set; } = new List<string>();
    public List<string> LegendEn { get; set; } = new List<string>();
}
