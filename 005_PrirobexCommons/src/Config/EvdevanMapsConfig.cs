/*
 * Maps settings, whose start URL and campus array default to empty rather than null, so a missing
 * section still gives usable, non-null values.
 */
namespace Prirobex.Commons.Config;

public class EvdevanMapsConfig
{
    public static readonly string ConfigName = "EvdevanMaps";

    public string MapsStartUrl { get; set; } = "";
    public EvdevanMapsCampus[] Campuses { get; set; } = Array.Empty<EvdevanMapsCampus>();
}

public class EvdevanCampus
{
    public string? Id { get; set; }
    public string? Name { get; set; }
}

public class EvdevanMapsCampus : EvdevanCampus
{
    /// <summary>
    /// Fixed campus id for the no-campus case.
    /// </summary>
    public static readonly string NoCampusId = "NO_CAMPUS";

    /// <summary>
    /// Used whenever configuration gives no start URL.
    /// </summary>
    public string StartUrl { get; set; } = "https://use.mazemap.com/#v=1&config=evdevan";
}
