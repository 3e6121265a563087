/*
 * Wraps one student group as a selectable radio-button item. Its title is localized from the
 * Swedish and English names, its code is the subtitle, and it holds one sub-item per subgroup.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleCourseRadioButtonGroupItemViewModel : ObservableObject, IRadioButtonGroupItemViewModel
{
    public string GroupExtId { get; }

    public ScheduleCourseRadioButtonGroupItemViewModel(ScheduleSearchCourseGroup group)
    {
        GroupExtId = group.GroupExtId;
        Title = I18N.Translate(group.GroupNameSv, group.GroupNameEn);
        Subtitle = I18N.FromSingleString(group.GroupCode);
        var subItems = group.SubGroups.Select(x => new ScheduleCourseRadioButtonGroupSubItemViewModel(x));
        SubItems = new List<IRadioButtonGroupSubItemViewModel>(subItems);
        // Starts selected when the group or any of its subgroups is saved for the user, so a saved
        // subgroup alone preselects its parent.
        Selected = group.SavedForUser || group.SubGroups.Any(subGroup => subGroup.SavedForUser);
    }

    public LocalizedString Title { get; }
    public LocalizedString Subtitle { get; }
    public ICollection<IRadioButtonGroupSubItemViewModel> SubItems { get; }

    [ObservableProperty]
    private bool _selected;
}
