/*
 * Builds the card for one schedule group. It shows a capped, de-duplicated set of the group's
 * courses with a translated count of the rest, and its command opens the group's details page with
 * the stored origin. It also builds one selection item per subgroup, and a list of the group and
 * subgroups that are saved in the user's criteria.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Tools;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleGroupCardViewModel : ScheduleGroupViewModelBase
{
    private const int MaxNumberOfCoursesToShow = 5;

    public ICommand Command { get; }
    public IEnumerable<ScheduleSimpleCourseCardViewModel> CourseViewModels { get; }
    public string Origin { get; }
    public IEnumerable<ScheduleSimpleCourseCardViewModel> ShowingCourses { get; }
    public bool GroupOrSubGroupSavedInUserCriteria { get; set; }
    public bool ShowHasMoreCourses { get; }
    public LocalizedString HasMoreCoursesLabel { get; }

    public List<ScheduleSubGroupSelectionViewModel> SubGroupViewModels { get; set; }
    public List<ScheduleSubGroupSelectionViewModel> SelectedGroupViewModels { get; set; }

    public ScheduleGroupCardViewModel(ScheduleGroup group, IList<ScheduleSimpleCourseCardViewModel> courses, string origin)
        : base(group)
    {
        this.Origin = origin;
        this.Command = new AsyncRelayCommand(() => Shell.Current.GoToScheduleGroupDetailsPageAsync(group, Origin));
        this.CourseViewModels = courses;

        // Courses that share a course code collapse to the first one in input order, so the cap
        // and the remaining count below apply to distinct codes.
        var uniqueCourses = this.CourseViewModels.GroupBy(x => x.CourseCode).Select(x => x.First()).ToList();
        // For example, with 7 distinct codes five are shown and the label is formatted with 2.
        // With 5 or fewer, ShowHasMoreCourses stays false and the label stays unset.
        if (uniqueCourses.Count <= MaxNumberOfCoursesToShow)
        {
            this.ShowingCourses = uniqueCourses;
        }
        else
        {
            this.ShowingCourses = uniqueCourses.Take(MaxNumberOfCoursesToShow);
            this.ShowHasMoreCourses = true;

            var numberOfMoreCourses = uniqueCourses.Count - MaxNumberOfCoursesToShow;
            this.HasMoreCoursesLabel = I18N.Translate("Schedule_Format_HasMoreCoursesFormat", text => string.Format(text, numberOfMoreCourses.ToString()));
        }

        this.SubGroupViewModels = group.SubGroups.Select(g => new ScheduleSubGroupSelectionViewModel(g)).ToList();
        // The list reuses the SubGroupViewModels instance with a matching ExtId, so both lists
        // hold the same objects. The group itself gets a new item unless a subgroup shares its
        // ExtId.
        this.SelectedGroupViewModels = new ScheduleGroup[] { group }
            .Union(group.SubGroups)
            .Where(g => g.SavedInUserCriteria)
            .Select(g => this.SubGroupViewModels.FirstOrDefault(sg => sg.ExtId == g.ExtId) ?? new ScheduleSubGroupSelectionViewModel(g))
            .ToList();
    }
}
