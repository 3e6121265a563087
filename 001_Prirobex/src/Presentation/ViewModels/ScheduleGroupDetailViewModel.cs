/*
 * Detail-page wrapper around a schedule group that adds a course-count flag.
 */
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels
{
    public class ScheduleGroupDetailViewModel : ScheduleGroupViewModelBase
    {
        /// <summary>
        /// False for zero or one course.
        /// </summary>
        public bool HasMultipleCourses => Group.Courses.Count > 1;

        public ScheduleGroupDetailViewModel(ScheduleGroup group) : base(group)
        {

        }
    }
}
