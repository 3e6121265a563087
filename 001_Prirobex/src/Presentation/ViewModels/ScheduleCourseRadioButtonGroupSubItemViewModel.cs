/*
 * Wraps one subgroup as a selectable sub-item, titled with its code and preselected when the
 * subgroup is saved for the user.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleCourseRadioButtonGroupSubItemViewModel : ObservableObject, IRadioButtonGroupSubItemViewModel
{
    public string GroupExtId { get; }

    public ScheduleCourseRadioButtonGroupSubItemViewModel(ScheduleSearchCourseSubGroup subGroup)
    {
        GroupExtId = subGroup.GroupExtId;
        Title = I18N.FromSingleString(subGroup.GroupCode);
        Selected = subGroup.SavedForUser;
    }

    public LocalizedString Title { get; }

    /// <summary>
    /// Changes raise PropertyChanged, which the parent picker listens to.
    /// </summary>
    [ObservableProperty]
    private bool _selected;
}
