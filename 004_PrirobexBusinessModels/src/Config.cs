/*
 * Top-level configuration combining the examination, campus bus, maps and room booking settings.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class Config : BackendDataObject
{
    public ExaminationConfig ExaminationConfig { get; set; } = new ExaminationConfig();
    /// <summary>
    /// Only the campus bus section is nullable; the other sections start as new default instances.
    /// </summary>
    public CampusBusConfig? CampusBusConfig { get; set; }
    public EvdevanMapsConfig EvdevanMapsConfig { get; set; } = new EvdevanMapsConfig();
    public RoomBookingConfig RoomBookingConfig { get; set; } = new RoomBookingConfig();
}
