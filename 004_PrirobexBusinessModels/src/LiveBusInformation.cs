/*
 * Live status of one bus: its id, destination, when it was last seen and the difference from then,
 * timeout flags, an optional location, and start texts.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class LiveBusInformation
{
    public string? BusId { get; set; }
    public string? GoingTo { get; set; }
    public string? LastSeen { get; set; }
    public long? LastSeenDiff { get; set; }
    public bool IsTimingOut { get; set; }
    public bool IsTimedOut { get; set; }
    public LiveBusLocation? Location { get; set; }
    public string? StartIn { get; set; }
    public string? StartTime { get; set; }
}
