/*
 * A room used by a schedule event, with required id, code, Swedish and English names, campus and
 * building names, and an optional map URL.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ScheduleEventRoom
{
    public required string TimeEditId { get; set; }
    public required string Code { get; set; }
    public required string NameSv { get; set; }
    public required string NameEn { get; set; }
    public required string CampusName { get; set; }
    public required string BuildingName { get; set; }
    public string? MapUrl { get; set; }
}
