/*
 * A student room keyed by a required external id, with name, campus, building, coordinates, size,
 * comment and map link.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class StudentRoom
{
    public required string ExtId { get; set; }
    public string? Name { get; set; }
    public string? Campus { get; set; }
    public string? Building { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public string? Size { get; set; }
    public string? Comment { get; set; }
    public string? MapUrl { get; set; }
    /// <summary>
    /// Availabilities, the query-mismatch flag and the distance to the requester are nullable and
    /// may be absent.
    /// </summary>
    public List<RoomAvailabilityTimeSpan>? Availabilities { get; set; }
    public bool? DoesNotMatchQuery { get; set; }
    public double? DistanceToRequester { get; set; }
}
