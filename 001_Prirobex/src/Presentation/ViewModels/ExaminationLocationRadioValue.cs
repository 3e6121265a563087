/*
 * Pairs an event id with the label shown for one location choice.
 */
using Microsoft.Maui.Graphics;

namespace Prirobex.Presentation.ViewModels;

public class ExaminationLocationRadioValue
{
    public int EventId { get; set; }
    public string Label { get; set; }
}
