/*
 * Describes one campus for the campus bus feature: an integer id, a name, Swedish and English
 * start URLs, and latitude, longitude and zoom values.
 */
using Prirobex.Commons.Models;
using System.Text.Json.Serialization;
using Prirobex.Commons.Config;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class CampusBusCampus
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string StartUrlSv { get; set; }
    public string StartUrlEn { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Zoom { get; set; }
}
