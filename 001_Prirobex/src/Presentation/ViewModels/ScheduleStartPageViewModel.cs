using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.Schedule;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The schedule tab: the saved courses and groups as a colour legend, the coming schedule events
/// and the links that go with a saved schedule.
/// </summary>
public partial class ScheduleStartPageViewModel : LoginAwareViewModelBase
{
    private readonly ScheduleService _scheduleService;
    private readonly ScheduleViewModelMapper _viewModelMapper;
    private readonly IClock _clock;

    private MyScheduleCriteria? _criteria;

    [ObservableProperty]
    private NotifyTaskCompletion _myScheduleCriteriaTask = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasNotCriteria))]
    private bool _hasCriteria;

    [ObservableProperty]
    private List<ScheduleStartPageCriteriaItemViewModel> _coursesAndGroupsForLegend = new();

    public bool HasNotCriteria => !HasCriteria;

    public override NotifyTaskCompletion InitTask => MyScheduleCriteriaTask;

    public ScheduleDataViewModel ScheduleDataViewModel { get; } = new();

    public RelatedContentListViewModel RelatedContent { get; } = new();

    public ScheduleStartPageViewModel(ScheduleService scheduleService, ScheduleViewModelMapper viewModelMapper, IClock clock)
    {
        _scheduleService = scheduleService;
        _viewModelMapper = viewModelMapper;
        _clock = clock;

        // Saving or removing a course or group in the manage pages changes the criteria. A page
        // already loaded reloads at once, while those pages are still open above it; one never
        // loaded loads when it first appears.
        WeakReferenceMessenger.Default.Register<ScheduleUserCriteriaChanged>(this, (_, _) =>
        {
            if (IsInitialized)
            {
                InitializeAsync().Forget();
            }
        });
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        ReportUtil.ReportPageNavigated(typeof(ScheduleStartPage));
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // Replaced before awaiting so InitTask exposes the current load, and its failure is
            // recorded there.
            await (MyScheduleCriteriaTask = new NotifyTaskCompletion(LoadMySchedule)).Task;
        }
        catch (Exception)
        {
            // Recorded in MyScheduleCriteriaTask and displayed by the page.
        }
    }

    /// <summary>
    /// A refresh downloads criteria and events again instead of reading the cache.
    /// </summary>
    private Task LoadMySchedule(bool refresh)
    {
        return IsBusyFor(async () =>
        {
            var criteria = await _scheduleService.GetMyScheduleCriteriaAsync(refresh);
            var legend = _viewModelMapper.MapCriteriaForStartPage(criteria);

            var events = new List<ScheduleEventViewModel>();
            if (criteria.HasCriteria)
            {
                var scheduleData = await _scheduleService.GetMyScheduleDataAsync(refresh);
                // Events that have ended are left out; the rest are listed in time order.
                events = scheduleData.Events
                    .Where(e => e.StartDateTime.HasValue && e.EndDateTime.HasValue && e.EndDateTime.Value.ToUniversalTime() > _clock.UtcNow)
                    .OrderBy(e => e.StartDateTime)
                    .Select(e => new ScheduleEventViewModel(e, legend))
                    .ToList();
            }

            // Everything is replaced only after both loads succeeded, so a failed load leaves the
            // previous schedule.
            _criteria = criteria;
            CoursesAndGroupsForLegend = legend;
            HasCriteria = criteria.HasCriteria;
            ScheduleDataViewModel.SetScheduleData(events);
            SetRelatedContent(criteria);
        });
    }

    [RelayCommand]
    private async Task ManageScheduleAsync()
    {
        await Shell.Current.GoToScheduleManageModalPage(_criteria);
    }

    private void SetRelatedContent(MyScheduleCriteria criteria)
    {
        List<RelatedContentListItemViewModel> relatedContent = new();
        if (!string.IsNullOrEmpty(criteria.TimeEditUrl))
            relatedContent.Add(new()
            {
                Icon = EvdevanIcon.Timeedit,
                Title = I18N.Translate("Schedule_Related_GoToTimeeditTitle"),
                SubTitle = I18N.Translate("Schedule_Related_GoToTimeeditSubTitle"),
                TargetHref = criteria.TimeEditUrl
            });
        if (!string.IsNullOrEmpty(criteria.ICalUrl))
            relatedContent.Add(new()
            {
                Icon = EvdevanIcon.Copy,
                Title = I18N.Translate("Schedule_Related_CopySubscriptionUrlTitle"),
                SubTitle = I18N.Translate("Schedule_Related_CopySubscriptionUrlSubTitle"),
                TargetAction = () =>
                {
                    Clipboard.Default.SetTextAsync(criteria.ICalUrl);
                    Toast.Make(I18N.Translate("Schedule_Related_CopySubscriptionUrlToastText").Text, ToastDuration.Short, 14).Show();
                    return Task.CompletedTask;
                }
            });
        RelatedContent.Items.ClearAndAddItems(relatedContent);
    }
}
