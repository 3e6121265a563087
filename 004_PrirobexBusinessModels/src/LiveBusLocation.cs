/*
 * A bus position reading; every field is nullable, so any of them may be missing.
 */
namespace Prirobex.Business.Models;

public class LiveBusLocation
{
    public double? Accuracy { get; set; }
    public double? Bearing { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public double? Speed { get; set; }
}
