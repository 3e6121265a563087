/*
 * A timestamped list of schedule events that starts empty and inherits LastUpdated.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ScheduleEventList : BackendDataObject
{
    public List<ScheduleEvent> Events { get; set; } = new List<ScheduleEvent>();
}
