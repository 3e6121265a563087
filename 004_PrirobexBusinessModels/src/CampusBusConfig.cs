/*
 * Campus bus configuration with optional Swedish and English read-more texts, plus bus stop and
 * campus lists that start empty rather than null.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Config;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class CampusBusConfig : BackendDataObject
{
    public string? CampusBusReadMoreSv { get; set; }
    public string? CampusBusReadMoreEn { get; set; }
    public List<CampusBusStop> BusStops { get; set; } = new List<CampusBusStop>();
    public List<CampusBusCampus> Campuses { get; set; } = new List<CampusBusCampus>();
}
