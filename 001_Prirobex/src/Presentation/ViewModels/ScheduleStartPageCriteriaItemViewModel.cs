using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One entry of the schedule legend: a saved course in its colour, or a saved group in the group
/// colour. Schedule events take colour and label from the first item code they mention.
/// </summary>
public class ScheduleStartPageCriteriaItemViewModel
{
    public string? ItemCode { get; init; }
    public LocalizedString ItemName { get; init; }
    public Color Color { get; init; }
    public EvdevanIcon Icon { get; init; }
}
