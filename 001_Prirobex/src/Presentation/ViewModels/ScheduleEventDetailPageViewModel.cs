/*
 * Backs the detail page for one schedule event, whose id arrives in EventId from the navigation
 * query. InitializeAsync wraps the load in a NotifyTaskCompletion and awaits it, discarding any
 * exception. The load fetches the event through ScheduleService, turns it into label/value rows
 * and replaces Items with them. When a room has a map link, the room row gets a button; its action
 * reports the tap, then opens a single link directly or lets the user pick one from a bottom
 * sheet. Each user action is reported through ReportUtil with the event id attached.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

[QueryProperty(nameof(EventId), nameof(EventId))]
public partial class ScheduleEventDetailPageViewModel : ViewModelBase
{
    private readonly ScheduleService _scheduleService;
    private readonly BottomSheetService _bottomSheetService;

    /// <summary>
    /// The QueryProperty attribute fills this from the navigation query parameter of the same name;
    /// the load and every report read it.
    /// </summary>
    public string EventId { get; set; } = string.Empty;

    [ObservableProperty] private NotifyTaskCompletion _scheduleEventTask = new();

    public ObservableCollection<ILabelValueListItemViewModel> Items { get; } = new();

    public ScheduleEventDetailPageViewModel(ScheduleService scheduleService, BottomSheetService bottomSheetService)
    {
        _scheduleService = scheduleService;
        _bottomSheetService = bottomSheetService;
    }

    public override void OnAppearing()
    {
        try
        {
            // Failures while reporting are swallowed so they cannot break page appearance.
            ReportUtil.ReportEvent("ScheduleEventDetail-Navigated", GetEventProperties());
        }
        catch (Exception)
        {
        }
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // The task object is assigned before awaiting so bindings can track the load while it
            // runs.
            ScheduleEventTask = new NotifyTaskCompletion(LoadScheduleEvent);
            await ScheduleEventTask.Task;
        }
        catch (Exception)
        {
        }
    }

    private Task LoadScheduleEvent()
    {
        return IsBusyFor(async () =>
        {
            var scheduleEvent = await _scheduleService.GetScheduleEventAsync(EventId);
            var items = CreateItems(scheduleEvent);

            // items is a lazy filtered sequence, so the rows are built and filtered while this
            // call enumerates them.
            Items.ClearAndAddItems(items);
        });
    }

    private IEnumerable<ILabelValueListItemViewModel> CreateItems(ScheduleEvent? scheduleEvent)
    {
        var items = new List<ILabelValueListItemViewModel>();

        // A missing event yields no rows, which leaves Items empty.
        if (scheduleEvent is null)
        {
            return items;
        }

        // Dates are compared as nullable values, so two null times count as the same day; one null
        // time takes the else branch.
        if (scheduleEvent.StartDateTime?.Date == scheduleEvent.EndDateTime?.Date)
        {
            var dayText = $"{scheduleEvent.StartDateTime:yyyy'-'MM'-'dd}";
            items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_DayLabel", dayText));

            // Example: times 09:15 and 11:00 on one day give "09:15-11:00".
            var timeText = $"{scheduleEvent.StartDateTime:HH:mm}-{scheduleEvent.EndDateTime:HH:mm}";
            items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_TimeLabel", timeText));
        }
        else
        {
            var timeText = $"{scheduleEvent.StartDateTime:yyyy'-'MM'-'dd HH:mm} - {scheduleEvent.EndDateTime:yyyy'-'MM'-'dd HH:mm}";
            items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_TimeLabel", timeText));
        }

        items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_CourseLabel",
            JoinValues(scheduleEvent.CourseEvents.Select(x => x.CourseCode))));

        items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_TeachingActivitiesLabel",
            I18N.Translate(JoinValues(scheduleEvent.TeachingActivities.Select(x => x.NameSv)),
                JoinValues(scheduleEvent.TeachingActivities.Select(x => x.NameEn)))));

        // Only rooms with a non-empty MapUrl become links; ToArray lets the count and elements be
        // read more than once.
        var mapLinks = scheduleEvent.Rooms.Where(x => !string.IsNullOrEmpty(x.MapUrl)).Select(x => new LocationRoomMapLinkViewModel(x.NameSv, x.NameEn, x.MapUrl)).ToArray();

        var location = I18N.Translate(
            JoinValues(scheduleEvent.Rooms.Select(x => x.NameSv)),
            JoinValues(scheduleEvent.Rooms.Select(x => x.NameEn)));

        var locationLabel = "Schedule_EventDetails_RoomLabel";
        if (!mapLinks.Any())
        {
            items.Add(new LabelValueListItemViewModel(locationLabel, location));
        }
        else
        {
            items.Add(new LabelValueWithButtonListItemViewModel(locationLabel, location)
            {
                ButtonLabel = I18N.Translate("Common_MapDirections"),
                ButtonAction = OpenMapAsync(mapLinks),
            });
        }

        items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_TeachersLabel",
            JoinValues(scheduleEvent.Teachers.Select(x => x.DisplayName))));

        items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_GroupsLabel",
            JoinValues(scheduleEvent.StudentGroups.Select(x => x.Code))));

        items.Add(new LabelValueListItemViewModel("Schedule_EventDetails_InformationLabel", scheduleEvent.Comment));

        items.Add(new VideoUrlLabelValueListItemViewModel("Schedule_EventDetails_VideoLabel",
            scheduleEvent.VideoConf?.Url, scheduleEvent.VideoConf?.Password));

        // Rows whose IsEmpty is true are dropped, so blank values produce no row.
        return items.Where(x => !x.IsEmpty);
    }

    private Func<Task> OpenMapAsync(LocationRoomMapLinkViewModel[] mapLinks)
    {
        return async () =>
        {
            ReportUtil.ReportEvent("ScheduleEventDetail-TappedOpenMapButton", ReportUtil.MergeProperties(GetEventProperties(),
                ReportUtil.CreateProperties("ScheduleEventDetail", ("MapUrlsCount", mapLinks.Length.ToString()))));

            // The button is only built when there is at least one link, so the else branch covers
            // two or more links.
            if (mapLinks.Length == 1)
            {
                await OpenMapAsync(mapLinks.First());
            }
            else
            {
                var viewModel = new SelectMapLocationContentViewModel(_bottomSheetService.BottomSheetSizeConstants, mapLinks);
                var view = new SelectMapLocationContentView(viewModel);
                var footer = new EvdevanBottomSheetButtonFooter(I18N.Translate("Common_MapDirections"), viewModel.OpenMapCommand, EvdevanIcon.MapMarker);
                var selectedMapLocation = await _bottomSheetService.ShowAsync<LocationRoomMapLinkViewModel>(view, viewModel, footer);

                // A null result skips opening a map.
                if (selectedMapLocation is not null)
                {
                    await OpenMapAsync(selectedMapLocation);
                }
            }
        };
    }

    /// <summary>
    /// An empty sequence joins to an empty string.
    /// </summary>
    private static string JoinValues(IEnumerable<string> values)
    {
        return string.Join(", ", values);
    }

    private async Task OpenMapAsync(LocationRoomMapLinkViewModel location)
    {
        ReportUtil.ReportEvent("ScheduleEventDetail-OpenMap", ReportUtil.MergeProperties(GetEventProperties(),
            ReportUtil.CreateProperties("ScheduleEventDetail",
                ("RoomTitle", location.Title),
                ("RoomUrl", location.Url))));

        await LauncherService.OpenUrlAsync(location.Url, GetDiagnosticsProperties(location.Url));
    }

    private Dictionary<string, string> GetEventProperties()
    {
        return ReportUtil.CreateProperties("ScheduleEventDetail",
            ("EventId", EventId));
    }

    /// <summary>
    /// Diagnostics for opening a URL use the key ScheduleEventId, while event reports use EventId.
    /// </summary>
    private Dictionary<string, string> GetDiagnosticsProperties(string url)
    {
        return ReportUtil.CreateProperties("ScheduleEventDetail-OpenMapAsync",
            ("ScheduleEventId", EventId),
            ("url", url));
    }
}
