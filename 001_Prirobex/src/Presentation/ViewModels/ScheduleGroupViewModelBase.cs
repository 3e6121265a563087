/*
 * Wraps a schedule group with display values for group views. Code, name and colour are fixed at
 * construction, while ExtId and the bookings flag read through to the group on each access.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels
{
    public class ScheduleGroupViewModelBase : ObservableObject
    {
        protected readonly ScheduleGroup Group;

        public string ExtId => Group.ExtId;

        public string GroupCode { get; }

        public LocalizedString GroupName { get; }

        /// <summary>
        /// Builds Swedish and English variants as "code - name", e.g. code "A1" with name "Math"
        /// gives "A1 - Math".
        /// </summary>
        public LocalizedString GroupNameAndCode => I18N.Translate($"{GroupCode} - {GroupName.Sv}", $"{GroupCode} - {GroupName.En}");

        public ScheduleColor Color { get; }

        public virtual string ToggleFilterChipTitle => GroupCode;

        public bool SavedInUserCriteria { get; set; }

        public bool HasNoBookings => Group.HasBookings == false;

        protected ScheduleGroupViewModelBase(ScheduleGroup group)
        {
            Group = group;
            // A null code becomes empty, so titles and chip text built from it never hold null.
            GroupCode = group.GroupCode ?? "";
            GroupName = I18N.Translate(group.GroupNameSv, group.GroupNameEn);
            Color = ScheduleColor.GroupColor;
        }
    }
}
