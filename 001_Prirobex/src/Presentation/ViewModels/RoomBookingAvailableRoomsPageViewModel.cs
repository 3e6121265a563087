/*
 * Drives a page that lists rooms free for booking, filtered by an optional day and time window and
 * by a campus or building selection. Each search goes through Loader, which the paged collection
 * loader calls with the IDs to skip and a page size. Loader picks a start time, queries
 * RoomBookingService and, when no start was chosen, moves forward hour by hour until rooms turn
 * up. The time and location bottom sheets write their results back into SelectedStart, SelectedEnd
 * and LocationSelection, and a first-page reload follows only when something changed.
 * IsInitialized also turns false once the last search is stale, so results are tied to the booking
 * time grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Data;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Mock;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Core.Extensions;

namespace Prirobex.Presentation.ViewModels;

using AvailableRoomCollectionLoader = SkipPagedCollectionLoader<StudentRoomViewModel, string>;

public partial class RoomBookingAvailableRoomsPageViewModel : LoginAwareViewModelBase
{
    private readonly RoomBookingConfig _roomBookingConfig;
    private readonly RoomBookingDateTimeMapper _roomBookingDateTimeMapper;
    private readonly RoomBookingService _roomBookingService;
    private readonly RoomBookingLocationFilterService _roomBookingLocationFilterService;
    private readonly BottomSheetService _bottomSheetService;
    private readonly IPreferenceService _preferenceService;
    private readonly DateTimeLocalizationService _dateTimeLocalizationService;
    private readonly IClock _clock;

    /// <summary>
    /// Notifies TimeLabel and IsTimeFilterEnabled on change, so the filter label and the flag that
    /// depends on both ends stay current in the UI.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TimeLabel), nameof(IsTimeFilterEnabled))]
    private DateTime? _selectedStart;

    /// <summary>
    /// Start hour that the current search settled on. It is kept across page loads so that later
    /// pages query the same hour the first page found rooms for, and it is reset to null before
    /// every fresh search.
    /// </summary>
    private DateTime? _currentSearchStart;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TimeLabel), nameof(IsTimeFilterEnabled))]
    private DateTime? _selectedEnd;

    public bool IsTimeFilterEnabled => SelectedStart != null && SelectedEnd != null;

    public LocalizedString? TimeLabel
    {
        get
        {
            // With only one end set, the filter counts as off and the empty-filter text is shown.
            return IsTimeFilterEnabled
                ? _roomBookingDateTimeMapper.MapToIntervalWithDayString(SelectedStart, SelectedEnd, skipTodayString: false)
                : I18N.Translate("RoomBooking_DayPicker_EmptyFilterLabel");
        }
    }

    [ObservableProperty] private string _selectedLocationTitle = string.Empty;
    [ObservableProperty] private ObservableCollection<CampusWithBuildingViewModel> _locationSelection = new();

    public AvailableRoomCollectionLoader AvailableRooms { get; }

    [ObservableProperty] private bool _shouldShowCampusUsDisclaimer;

    public RoomBookingAvailableRoomsPageViewModel(
        RoomBookingConfig roomBookingConfig,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper,
        RoomBookingService roomBookingService,
        RoomBookingLocationFilterService roomBookingLocationFilterService,
        BottomSheetService bottomSheetService,
        IPreferenceService preferenceService,
        DateTimeLocalizationService dateTimeLocalizationService,
        IClock clock)
    {
        _roomBookingConfig = roomBookingConfig;
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
        _roomBookingService = roomBookingService;
        _roomBookingLocationFilterService = roomBookingLocationFilterService;
        _bottomSheetService = bottomSheetService;
        _preferenceService = preferenceService;
        _dateTimeLocalizationService = dateTimeLocalizationService;
        _clock = clock;

        // Loader supplies pages, and each room is keyed by ExtId; those keys come back to Loader
        // as skipRoomsExtIds.
        AvailableRooms = new AvailableRoomCollectionLoader(20, Loader, model => model.ExtId, limit: 10);

        // The weak-reference messenger does not keep this view model alive. Both handlers only
        // invalidate state, so a booking change elsewhere forces a reload the next time it is
        // checked.
        WeakReferenceMessenger.Default.Register<RoomBookingUserDidBookOrUnbookRoom>(this,
            OnRoomBookingUserDidBookOrUnbookRoom);

        WeakReferenceMessenger.Default.Register<RoomBookingInvalidateSearchResultAfterError>(this,
            OnRoomBookingInvalidateSearchResultAfterError);
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        ReportUtil.ReportPageNavigated(typeof(RoomBookingAvailableRoomsPage));
    }

    private bool _isInitialized;
    private DateTime? _initializedWhen;

    public override bool IsInitialized
    {
        // Even when the flag is set, the view model reports itself uninitialized once the results
        // are stale by IsSearchResultExpired.
        get => _isInitialized && !IsSearchResultExpired();
# nullable disable
        set => SetProperty(ref _isInitialized, value);
# nullable enable
    }

    /// <summary>
    /// Results count as stale after more than five minutes, or once the clock has passed
    /// BookingStartMinute in a later hour than the search, or once the daily slot release time has
    /// been crossed since the search. For example, with BookingStartMinute 50, a search at 10:48 is
    /// stale at 10:51, because it is the same hour and the boundary was crossed. A search at 10:52
    /// is still fresh at 10:55.
    /// </summary>
    private bool IsSearchResultExpired()
    {
        var now = _clock.Now;
        var bookingStartMinute = _roomBookingConfig.BookingStartMinute;
        var newTimeSlotsReleasedTimeHour = _roomBookingConfig.NewTimeSlotsReleasedTimeHour;
        var newTimeSlotsReleasedTimeMinute = _roomBookingConfig.NewTimeSlotsReleasedTimeMinute;

        var newTimeSlotsReleasedTime = new TimeSpan(newTimeSlotsReleasedTimeHour, newTimeSlotsReleasedTimeMinute, 0);

        // No search has stamped _initializedWhen yet, so there is nothing to expire.
        if (_initializedWhen == null) return false;

        if (now - _initializedWhen > TimeSpan.FromMinutes(5) ||
            now.Hour == _initializedWhen.Value.Hour && now.Minute >= bookingStartMinute &&
            _initializedWhen.Value.Minute < bookingStartMinute ||
            now.Hour > _initializedWhen.Value.Hour && now.Minute >= bookingStartMinute)
        {
            return true;
        }
        else
        {
            // Only a search made before today's release time goes stale. One made after it stays
            // valid on this check.
            if (now.TimeOfDay >= newTimeSlotsReleasedTime)
            {
                return _initializedWhen.Value.TimeOfDay < newTimeSlotsReleasedTime;
            }
            return false;
        }
    }

    /// <summary>
    /// The location selection has to be loaded before the title and disclaimer are computed, since
    /// both read LocationSelection. _currentSearchStart is cleared so that Loader works out a fresh
    /// start hour.
    /// </summary>
    public override async Task InitializeAsync()
    {
        var locationSelection = _roomBookingLocationFilterService.GetPossibleLocationWithSavedSelection();
        LocationSelection.ClearAndAddItems(locationSelection);
        RefreshSelectedLocationTitle();
        ComputeShouldShowCampusUsDisclaimer();
        _currentSearchStart = null;
        await AvailableRooms.LoadFirstPageAsync();
    }

    private void OnRoomBookingUserDidBookOrUnbookRoom(object recipient, RoomBookingUserDidBookOrUnbookRoom message)
    {
        IsInitialized = false;
    }

    /// <summary>
    /// Besides clearing the flag, this reloads at once (fire-and-forget) when this page is on
    /// screen. Otherwise the reload waits until the page is next initialized.
    /// </summary>
    private void OnRoomBookingInvalidateSearchResultAfterError(object recipient,
        RoomBookingInvalidateSearchResultAfterError message)
    {
        IsInitialized = false;
        if (Shell.Current.CurrentPage is RoomBookingAvailableRoomsPage)
        {
            InitializeAsync().Forget();
        }
    }

    [RelayCommand]
    private async Task BookRoomAsync(AvailableRoomsItemViewModel room)
    {
        // A room without a concrete slot cannot be booked, so a toast is shown instead of the
        // sheet.
        if (room.Start == null || room.End == null)
        {
            var toast = Toast.Make(AppResources.RoomBooking_RoomUnavailableErrorMessage);
            var cancellationTokenSource = new CancellationTokenSource();
            await toast.Show(cancellationTokenSource.Token);
            return;
        }

        // Counts as a one-hour booking when the user chose a time window, or when the slot lasts
        // one hour within a 0.001-hour tolerance. Only other bookings get the room-booking footer
        // below.
        var isBooking1h = IsTimeFilterEnabled || Math.Abs((room.End.Value - room.Start.Value).TotalHours - 1) < 0.001;

        var bottomSheetViewModel = new BookRoomContentViewModel(
            _bottomSheetService.BottomSheetSizeConstants,
            _roomBookingConfig,
            _roomBookingDateTimeMapper,
            _dateTimeLocalizationService,
            _roomBookingService,
            _clock,
            () => Shell.Current.GoToMyBookingsPage(),
            room,
            room.Start.Value,
            room.End.Value,
            isBooking1h,
            GetFilterTrackProperties());
        var bottomSheetContent = new BookRoomContentView(bottomSheetViewModel);
# nullable disable
        var bottomSheetFooter = !isBooking1h ?
            new EvdevanBottomSheetRoomBookingFooter(bottomSheetViewModel) :
            null;
        await _bottomSheetService.ShowAsync(bottomSheetContent, bottomSheetViewModel, bottomSheetFooter);
# nullable enable
    }

    [RelayCommand]
    private async Task SelectDayAsync()
    {
        var bottomSheetViewModel =
            new RoomBookingAvailableRoomsTimeFilterViewModel(_roomBookingConfig, _roomBookingDateTimeMapper,
                _bottomSheetService.BottomSheetSizeConstants, _clock, _dateTimeLocalizationService);
        // Preselects the current filter's day, start and end in the sheet by matching values. A
        // value with no match leaves that selection null.
        if (SelectedStart != null)
        {
            var selectedDateOnly = DateOnly.FromDateTime(SelectedStart.Value);

            bottomSheetViewModel.BookingDaySelectedItem =
                bottomSheetViewModel.BookingDayItems
                    .FirstOrDefault(d => d.Item.Value == selectedDateOnly);
            bottomSheetViewModel.SelectedStart = bottomSheetViewModel.Starts
                .FirstOrDefault(s => s.DateTime == SelectedStart);
            if (SelectedEnd != null)
            {
                bottomSheetViewModel.SelectedEnd = bottomSheetViewModel.Ends
                    .FirstOrDefault(s => s.DateTime == SelectedEnd);
            }
        }

        // The save button is shown only when a full time filter is already active.
        bottomSheetViewModel.ShowSaveButton = IsTimeFilterEnabled;
        var bottomSheetContent = new RoomBookingDayTimeFilterContentView
        {
            BindingContext = bottomSheetViewModel
        };
        var bottomSheetFooter = new EvdevanBottomSheetButtonFooter(bottomSheetViewModel.ApplyFilterButtonText,
            bottomSheetViewModel.ApplyFilterCommand);
        var result =
            await _bottomSheetService.ShowAsync<RoomBookingAvailableRoomsTimeFilterResult>(bottomSheetContent,
                bottomSheetViewModel, bottomSheetFooter);
        SaveTimeFilter(result);
    }

    private void SaveTimeFilter(RoomBookingAvailableRoomsTimeFilterResult? result)
    {
        var shouldSearchRooms = false;

        // A null result, such as a dismissed sheet, matches no case, so the filter stays as it is
        // and no search runs.
        switch (result?.Action)
        {
            case RoomBookingAvailableRoomsTimeFilterResult.ResultAction.ApplyFilter:
                var viewModel = result.ViewModel;
                var start = viewModel.SelectedStart?.DateTime;
                var end = viewModel.SelectedEnd?.DateTime;
                // Compares against the old values before they are overwritten, so re-applying the
                // same window does not trigger a reload.
                shouldSearchRooms = start != SelectedStart || end != SelectedEnd;
                SelectedStart = viewModel.SelectedStart?.DateTime;
                SelectedEnd = viewModel.SelectedEnd?.DateTime;
                break;
            case RoomBookingAvailableRoomsTimeFilterResult.ResultAction.ClearFilter:
                // Clearing an already empty filter does not search again.
                shouldSearchRooms = SelectedStart != null || SelectedEnd != null;
                SelectedStart = null;
                SelectedEnd = null;
                break;
        }

        if (shouldSearchRooms)
        {
            PerformSearch();
        }
    }

    [RelayCommand]
    private async Task SelectCampusAsync()
    {
        var bottomSheetViewModel =
            new RoomBookingAvailableRoomsLocationFilterViewModel(_bottomSheetService.BottomSheetSizeConstants,
                LocationSelection);
        var bottomSheetContent = new RoomBookingLocationFilterContentView(bottomSheetViewModel)
        {
            BindingContext = bottomSheetViewModel
        };
        var bottomSheetFooter = new EvdevanBottomSheetButtonFooter(bottomSheetViewModel.ApplyFilterButtonText,
            bottomSheetViewModel.ApplyFilterCommand);
        var result =
            await _bottomSheetService.ShowAsync<RoomBookingAvailableRoomsLocationFilterViewModel>(bottomSheetContent,
                bottomSheetViewModel, bottomSheetFooter);
        SaveLocationFilter(result);
    }

    /// <summary>
    /// Copies the sheet's choices onto the existing LocationSelection items instead of replacing
    /// them. Campuses are matched by Code and buildings by TitleStr, and items with no match keep
    /// their old state. The choice is saved through the filter service before the comparison, even
    /// when nothing changed.
    /// </summary>
    private void SaveLocationFilter(RoomBookingAvailableRoomsLocationFilterViewModel? result)
    {
        var shouldSearchRooms = false;
        if (result != null)
        {
            _roomBookingLocationFilterService.SaveSelectedLocation(result.Campuses);

            foreach (var campusViewModel in LocationSelection)
            {
                var resultCampus =
                    result.Campuses.FirstOrDefault(c => c.Code == campusViewModel.Code);
                if (resultCampus != null)
                {
                    var selected = resultCampus.Selected;
                    shouldSearchRooms = shouldSearchRooms || selected != campusViewModel.Selected;
                    campusViewModel.Selected = selected;

                    foreach (var buildingViewModel in campusViewModel.Buildings)
                    {
                        var resultBuilding = resultCampus
                            .Buildings.FirstOrDefault(c => c.TitleStr == buildingViewModel.TitleStr);
                        if (resultBuilding != null)
                        {
                            var resultBuildingSelected = resultBuilding.Selected;
                            shouldSearchRooms = shouldSearchRooms ||
                                                resultBuildingSelected != buildingViewModel.Selected;
                            buildingViewModel.Selected = resultBuildingSelected;
                        }
                    }
                }
            }

            // Title, disclaimer and search are refreshed only when at least one campus or building
            // selection actually changed.
            if (shouldSearchRooms)
            {
                RefreshSelectedLocationTitle();
                ComputeShouldShowCampusUsDisclaimer();
                PerformSearch();
            }
        }
    }

    /// <summary>
    /// Uses the first selected campus. With none selected, the title is left unchanged. When all or
    /// none of its buildings are selected, the campus title is shown. Otherwise up to two selected
    /// building names are joined. For example, A, B and C selected out of four gives "A, B, ...". A
    /// campus without buildings yields an empty title.
    /// </summary>
    private void RefreshSelectedLocationTitle()
    {
        var selectedCampus = LocationSelection.FirstOrDefault(c => c.Selected);
        if (selectedCampus == null) return;

        if (selectedCampus.Buildings.Any() &&
            (selectedCampus.Buildings.All(b => b.Selected) || selectedCampus.Buildings.All(b => !b.Selected)))
        {
            SelectedLocationTitle = selectedCampus.Title?.Text;
        }
        else if (selectedCampus.Buildings.Any() && selectedCampus.Buildings.Any(b => b.Selected))
        {
            var list = selectedCampus.Buildings.Where(b => b.Selected).Select(b => b.Title?.Text).ToList();
            if (list.Count <= 2)
            {
                SelectedLocationTitle = string.Join(", ", list.Take(list.Count));
            }
            else
            {
                SelectedLocationTitle = string.Join(", ", list.Take(2)) + ", ...";
            }
        }
        else
        {
            SelectedLocationTitle = string.Empty;
        }
    }

# nullable disable
    private void PerformSearch()
    {
        _currentSearchStart = null;
        AvailableRooms.LoadFirstPage();
    }

    /// <summary>
    /// Called by the collection loader for every page, with clear set for a first page. Selected
    /// buildings take priority over the campus, so campusCodes is dropped once any building is
    /// chosen. Returned items are built lazily by LINQ Select, so the view models are created when
    /// the caller enumerates them. HasMore is true exactly when the last query returned rooms.
    /// </summary>
    private async Task<(IEnumerable<StudentRoomViewModel>, bool HasMore)> Loader(bool clear, string[] skipRoomsExtIds,
        int limit, CancellationToken cancellationToken)
    {
        var campus = LocationSelection.FirstOrDefault(c => c.Selected);
        List<string>? campusCodes = campus?.Code == null ? null : new List<string> { campus.Code };
        var buildings = campus == null
            ? null
            : campus.Buildings
                .Where(b => b.Selected)
                .Select(b => b.Title?.Text)
                .OfType<string>()
                .ToList();
        if (buildings != null && buildings.Any())
        {
            campusCodes = null;
        }

        var now = _clock.Now;
        // A fresh search forgets the previous start hour and stamps the time that
        // IsSearchResultExpired measures from.
        if (clear)
        {
            _currentSearchStart = null;
            _initializedWhen = now;
        }

        // Too late today means past the last booking hour, or within its final hour after
        // BookingStartMinute. In that case the search starts tomorrow at
        // BookingNotBeforeHourOfDay. For example, with BookingNotAfterHourOfDay 22 and
        // BookingStartMinute 50, at 21:55 it starts tomorrow, while at 14:20 it starts at 14:00.
        var firstPossibleSearchStart =
            now.Hour >= _roomBookingConfig.BookingNotAfterHourOfDay ||
            (now.Hour == _roomBookingConfig.BookingNotAfterHourOfDay - 1 &&
             now.Minute >= _roomBookingConfig.BookingStartMinute)
                ? (_clock.Today.AddDays(1).AddHours(_roomBookingConfig.BookingNotBeforeHourOfDay))
                : FirstPossibleSearchStart(now);

        // An explicit filter start wins. The remembered hour comes next, so later pages stay on
        // the same hour, and the computed first slot is used last.
        var start = SelectedStart ?? _currentSearchStart ?? firstPossibleSearchStart;
        var ignoreSelectedStart = SelectedStart == null;
        // Only when a mock clock is active is its time passed on. Otherwise null goes to the
        // service.
        DateTime? ignoreBookingNotAfter = MockClock.Current != null ? MockClock.Current.Now : null;
        _currentSearchStart ??= start;

        var studentRoomCollection = await _roomBookingService.FindRoomsAsync(
            campusCodes, buildings, start, SelectedEnd, ignoreBookingNotAfter,
            skipRoomsExtIds, limit);
        var items = studentRoomCollection.Items
            .Select(studentRoom => new AvailableRoomsItemViewModel(studentRoom, _roomBookingDateTimeMapper,
                SelectedStart, SelectedEnd));

# nullable disable
        bool hasMore = studentRoomCollection.Items.Any();

        // Applies only without a user-chosen start: empty results move the search forward one hour
        // at a time while the next hour still begins before BookingNotAfterHourOfDay. Each step is
        // stored in _currentSearchStart, so following pages continue from the hour where rooms
        // were found.
        while (!studentRoomCollection.Items.Any() && ignoreSelectedStart && start.AddHours(1).Hour <
               _roomBookingConfig.BookingNotAfterHourOfDay)
        {
            start = start.AddHours(1);
            _currentSearchStart = start;
            studentRoomCollection = await _roomBookingService.FindRoomsAsync(
                campusCodes, buildings, start, SelectedEnd, ignoreBookingNotAfter,
                skipRoomsExtIds, limit);

            items = studentRoomCollection.Items
                .Select(studentRoom => new AvailableRoomsItemViewModel(studentRoom, _roomBookingDateTimeMapper,
                    SelectedStart, SelectedEnd));

            hasMore = studentRoomCollection.Items.Any();
            if (hasMore) break;
        }

# nullable enable
        return (items, hasMore);
    }

    /// <summary>
    /// Truncates to the full hour and jumps to the next hour once BookingStartMinute has passed.
    /// For example, with minute 50, 14:20 gives 14:00 and 14:55 gives 15:00. The DateTime kind of
    /// the input is kept.
    /// </summary>
    private DateTime FirstPossibleSearchStart(DateTime clockNow)
    {
        var searchStart = new DateTime(clockNow.Year, clockNow.Month, clockNow.Day, clockNow.Hour, 0, 0, clockNow.Kind);
        if (clockNow.Minute >= _roomBookingConfig.BookingStartMinute)
        {
            return searchStart.AddHours(1);
        }

        return searchStart;
    }

    /// <summary>
    /// Shown only for a selected campus whose code is "US", ignoring case, and only when no
    /// hide-until time is stored or that time has already passed in UTC.
    /// </summary>
    private void ComputeShouldShowCampusUsDisclaimer()
    {
        var campus = LocationSelection.FirstOrDefault(c => c.Selected);
        ShouldShowCampusUsDisclaimer = campus != null &&
                                       "US".Equals(campus.Code, StringComparison.InvariantCultureIgnoreCase) &&
                                       (_preferenceService.GetRoomBookingHideCampusUsDisclaimerUntil() is not { } until
                                        || until < _clock.UtcNow);
    }

    [RelayCommand]
    private async Task HideCampusUsDisclaimerAsync()
    {
        await Task.Delay(20);

        // Hides the disclaimer until the first Monday at 07:00 local time on or after August 1 of
        // this year, when the UTC month is before August. Otherwise it is hidden until the first
        // Monday of next January. The result is converted to UTC to match the comparison in
        // ComputeShouldShowCampusUsDisclaimer. For example, a Thursday the 1st gives Monday the
        // 5th.
        var utcNow = _clock.UtcNow;
        var until = utcNow.Month >= 8
            ? FirstMonday(new DateTime(utcNow.Year + 1, 1, 1, 7, 0, 0, DateTimeKind.Local)).ToUniversalTime()
            : FirstMonday(new DateTime(utcNow.Year, 8, 1, 7, 0, 0, DateTimeKind.Local)).ToUniversalTime();
        _preferenceService.SetRoomBookingHideCampusUsDisclaimerUntil(until);
        ShouldShowCampusUsDisclaimer = false;
    }

    /// <summary>
    /// Returns the input unchanged if it is already a Monday. Otherwise it moves forward one day at
    /// a time, at most six steps, and keeps the time of day.
    /// </summary>
    private static DateTime FirstMonday(DateTime dateTime)
    {
        while (dateTime.DayOfWeek != DayOfWeek.Monday)
        {
            dateTime = dateTime.AddDays(1);
        }

        return dateTime;
    }

    /// <summary>
    /// Builds analytics properties for the booking sheet. Times use the invariant short pattern, so
    /// 14:00 becomes "14:00", and a missing end of the filter is reported as null. The item count
    /// is bucketed.
    /// </summary>
    private Dictionary<string, string> GetFilterTrackProperties()
    {
        var selectedStart = SelectedStart == null
            ? null
            : TimeOnly.FromDateTime(SelectedStart.Value)
                .ToString("t", System.Globalization.CultureInfo.InvariantCulture);
        var selectedEnd = SelectedEnd == null
            ? null
            : TimeOnly.FromDateTime(SelectedEnd.Value)
                .ToString("t", System.Globalization.CultureInfo.InvariantCulture);
        var locationSelection = LocationSelection.FirstOrDefault(x => x.Selected);

        var itemCount = AvailableRooms.Items.Count;
        return ReportUtil.CreateProperties("AvailableRooms", (nameof(SelectedStart), selectedStart),
            (nameof(SelectedEnd), selectedEnd), (nameof(LocationSelection), locationSelection),
            ("ItemCount", FormatItemCount(itemCount)),
            (nameof(AvailableRooms.HasMore), AvailableRooms.HasMore));
    }

    /// <summary>
    /// Buckets the count for reporting. For example, 0 or a negative count gives "0", 3 gives
    /// "&lt;5", 7 gives "5-10", and 10 or more gives "10+".
    /// </summary>
    private string FormatItemCount(int itemCount)
    {
        return itemCount switch
        {
            < 1 => "0",
            < 5 => "<5",
            < 10 => "5-10",
            _ => "10+"
        };
    }
}
