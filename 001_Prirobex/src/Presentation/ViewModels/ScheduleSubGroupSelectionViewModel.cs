/*
 * Selection row for a subgroup, adding nothing to the shared selectable base.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;

namespace Prirobex.Presentation.ViewModels
{
    public class ScheduleSubGroupSelectionViewModel : ScheduleGroupSelectionViewModelBase
    {
        public ScheduleSubGroupSelectionViewModel(ScheduleGroup group) : base(group)
        {

        }
    }
}
