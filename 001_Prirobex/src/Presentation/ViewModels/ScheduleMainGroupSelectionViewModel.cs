/*
 * Selection row for a main group, differing only in its chip title, which shows a translated
 * all-groups label instead of the code.
 */
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels
{
    public class ScheduleMainGroupSelectionViewModel : ScheduleGroupSelectionViewModelBase
    {
        public ScheduleMainGroupSelectionViewModel(ScheduleGroup group) : base(group)
        {

        }

        public override string ToggleFilterChipTitle => I18N.Translate("Schedule_GroupDetailsPage_AllGroups").Text;
    }
}
