using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A campus with its buildings as one radio item of the room booking location filter; the
/// buildings are its sub-items.
/// </summary>
public partial class CampusWithBuildingViewModel : ObservableObject, IRadioButtonGroupItemViewModel, ICloneable
{
    public CampusWithBuildingViewModel(string? code, string? titleStr, IEnumerable<BuildingViewModel> buildings)
    {
        Code = code;
        TitleStr = titleStr;
        Buildings = buildings.ToList();
        SubItems = new List<IRadioButtonGroupSubItemViewModel>(Buildings);
    }

    public string? Code { get; }

    public string? TitleStr { get; }

    public LocalizedString Title => I18N.FromSingleString(TitleStr ?? "");

    public LocalizedString Subtitle => I18N.FromSingleString("");

    public List<BuildingViewModel> Buildings { get; }

    public ICollection<IRadioButtonGroupSubItemViewModel> SubItems { get; }

    [ObservableProperty]
    private bool _selected;

    /// <summary>
    /// A copy with copied buildings, so a filter sheet can change its selection without touching
    /// this one until the sheet is applied.
    /// </summary>
    public object Clone() => new CampusWithBuildingViewModel(
        Code,
        TitleStr,
        Buildings.Select(b => new BuildingViewModel { TitleStr = b.TitleStr, Selected = b.Selected }))
    {
        Selected = Selected
    };
}
