/*
 * An exam room with a required name, an optional premises flag and a map link.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationRoom
{
    public required string Name { get; set; }
    public bool? IsPremises { get; set; }
    public string? MapLink { get; set; }
}
