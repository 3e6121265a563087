/*
 * Drives the page that manages a user's saved schedule. Setting Criteria rebuilds the mixed course
 * and group card list and the related links, then passes the criteria to the colour cleanup. A
 * fixed set of action links, built once in the constructor, opens the add-courses and add-groups
 * pages and the two search pages. The add actions read the criteria field when tapped, so they
 * follow later changes to Criteria. Related links appear only when the criteria hold courses, and
 * each one also needs its URL to be non-empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Presentation.Tools;
using CommunityToolkit.Maui.Alerts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core;

namespace Prirobex.Presentation.ViewModels
{
    public partial class ScheduleManagePageViewModel : ViewModelBase
    {
        private readonly ScheduleColorService _scheduleColorService;
        private readonly ScheduleViewModelMapper _viewModelMapper;

        [ObservableProperty]
        private MyScheduleCriteria _criteria;

        /// <summary>
        /// Generated hook the toolkit calls after Criteria takes a new value; it runs these refresh
        /// steps in this order each time.
        /// </summary>
        partial void OnCriteriaChanged(MyScheduleCriteria value)
        {
            // A null mapping result becomes an empty array, so Concat below never receives null.
            var courses = _viewModelMapper.MapCoursesForManagePage(value) ?? Array.Empty<ScheduleCourseCardViewModel>();
            var groups = _viewModelMapper.MapGroupsForManagePage(value) ?? Array.Empty<ScheduleGroupCardViewModel>();
            // Courses come first, then groups; both are widened to object so the card template
            // selector can choose a template per item.
            CoursesOrGroups.ClearAndAddItems(courses.Concat<object>(groups));
            SetRelatedContent(value);
            // Runs after the list and links are rebuilt, handing the new criteria to the colour
            // service.
            _scheduleColorService.CleanupSavedColors(value);
        }

        public RelatedContentListViewModel RelatedContent { get; } = new();

        public RelatedContentListViewModel ActionRelatedContent { get; } = new();

        public ObservableCollection<object> CoursesOrGroups { get; } = new();

        public ScheduleManagePageViewModel(ScheduleColorService scheduleColorService, ScheduleViewModelMapper viewModelMapper)
        {
            _scheduleColorService = scheduleColorService;
            _viewModelMapper = viewModelMapper;
            // Actions are set up once here rather than on each criteria change, because their
            // lambdas read the criteria field only when tapped.
            SetActionRelatedContent();
        }

        private void SetRelatedContent(MyScheduleCriteria? myScheduleCriteria)
        {
            List<RelatedContentListItemViewModel> relatedContent = new();
            // With null criteria the comparison null != 0 is true, so the block is entered, but
            // both URL checks then fail and the list stays empty; criteria with zero courses skip
            // both links.
            if (myScheduleCriteria?.Courses.Count != 0)
            {
                if (!string.IsNullOrEmpty(myScheduleCriteria?.TimeEditUrl))
                    relatedContent.Add(new()
                    {
                        Icon = EvdevanIcon.Timeedit,
                        Title = I18N.Translate("Schedule_Related_GoToTimeeditTitle"),
                        SubTitle = I18N.Translate("Schedule_Related_GoToTimeeditSubTitle"),
                        TargetHref = myScheduleCriteria.TimeEditUrl
                    });
                // Built independently of the TimeEdit link, so either, both or neither link can
                // appear.
                if (!string.IsNullOrEmpty(myScheduleCriteria?.ICalUrl))
                    relatedContent.Add(new()
                    {
                        Icon = EvdevanIcon.Copy,
                        Title = I18N.Translate("Schedule_Related_CopySubscriptionUrlTitle"),
                        SubTitle = I18N.Translate("Schedule_Related_CopySubscriptionUrlSubTitle"),
                        TargetAction = () =>
                        {
                            // Copies the subscription URL and shows a short toast; the action
                            // itself returns an already completed task.
                            Clipboard.Default.SetTextAsync(myScheduleCriteria.ICalUrl);
                            Toast.Make(I18N.Translate("Schedule_Related_CopySubscriptionUrlToastText").Text, ToastDuration.Short, 14).Show();
                            return Task.CompletedTask;
                        }
                    });
            }
            // Puts the new link set, which may be empty, into the list the page binds to.
            RelatedContent.Items.ClearAndAddItems(relatedContent);
        }

        private void SetActionRelatedContent()
        {
            List<RelatedContentListItemViewModel> actionRelatedContent = new()
            {
                new()
                {
                    // Each lambda captures this view model, so _criteria is read at tap time;
                    // before Criteria is first set it still holds its default.
                    Icon = EvdevanIcon.Book,
                    Title = I18N.Translate("Schedule_ManagePage_Actions_AddMyCoursesActionTitle"),
                    SubTitle = I18N.Translate("Schedule_ManagePage_Actions_AddMyCoursesActionSubTitle"),
                    TargetAction = () => Shell.Current.GoToScheduleAddMyCoursesPageAsync(_criteria)
                },
                new()
                {
                    Icon = EvdevanIcon.Group,
                    Title = I18N.Translate("Schedule_ManagePage_Actions_AddMyGroupsActionTitle"),
                    SubTitle = I18N.Translate("Schedule_ManagePage_Actions_AddMyGroupsActionSubTitle"),
                    TargetAction = () => Shell.Current.GoToScheduleAddMyGroupsPageAsync(_criteria)
                },
                new()
                {
                    Icon = EvdevanIcon.Search,
                    Title = I18N.Translate("Schedule_ManagePage_Actions_SearchCourseTitle"),
                    SubTitle = I18N.Translate("Schedule_ManagePage_Actions_SearchCourseSubTitle"),
                    TargetAction = () => Shell.Current.GoToScheduleSearchCoursePage()
                },
                new()
                {
                    Icon = EvdevanIcon.Search,
                    Title = I18N.Translate("Schedule_ManagePage_Actions_SearchGroupTitle"),
                    SubTitle = I18N.Translate("Schedule_ManagePage_Actions_SearchGroupSubTitle"),
                    TargetAction = () => Shell.Current.GoToScheduleSearchGroupPage()
                }
            };
            ActionRelatedContent.Items.ClearAndAddItems(actionRelatedContent);
        }
    }
}
