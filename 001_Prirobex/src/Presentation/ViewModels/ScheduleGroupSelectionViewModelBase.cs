/*
 * Base for selectable group rows: adds an observable selection flag whose first value comes from
 * the group's saved state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;

namespace Prirobex.Presentation.ViewModels
{
    public partial class ScheduleGroupSelectionViewModelBase : ScheduleGroupViewModelBase
    {
        [ObservableProperty]
        private bool _isSelected;

        public ScheduleGroupSelectionViewModelBase(ScheduleGroup group) : base(group)
        {
            // Preselects groups already saved in the user's criteria.
            IsSelected = group.SavedInUserCriteria;
        }
    }
}
