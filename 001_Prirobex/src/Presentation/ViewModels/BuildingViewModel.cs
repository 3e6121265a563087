using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One building of a campus in the room booking location filter; the title doubles as the key
/// that saves and restores the selection.
/// </summary>
public partial class BuildingViewModel : ObservableObject, IRadioButtonGroupSubItemViewModel
{
    public string? TitleStr { get; init; }

    public LocalizedString Title => I18N.FromSingleString(TitleStr ?? "");

    [ObservableProperty]
    private bool _selected;
}
