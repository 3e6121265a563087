/*
 * Drives a bottom sheet where the user picks a day and a start hour to filter available rooms,
 * then closes with either an apply or a clear action. The constructor reads the clock once, builds
 * the day list and preselects a day. Selecting a day rebuilds the hourly Starts on the base class,
 * and its SelectedStart setter in turn rebuilds Ends. The configured release time decides whether
 * today or the furthest day can be booked. The sheet returns itself inside the result, so the
 * caller reads the chosen day and times from it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Core.Extensions;
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Commons.Config;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;
using System.Linq;
using System.Collections.ObjectModel;
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.ViewModels;

public partial class RoomBookingAvailableRoomsTimeFilterViewModel : RoomBookingTimePickerBaseViewModel
{
    private readonly IClock _clock;
    /// <summary>
    /// _today and _now are read once in the constructor. The day list and today's earliest start
    /// stay fixed while the sheet is open, even if it stays open past an hour boundary or past the
    /// release time.
    /// </summary>
    private readonly DateOnly _today;
    private readonly DateTime _now;
    private readonly DateTimeLocalizationService _dateTimeLocalizationService;
    private readonly int _numberOfDays;
    private readonly int _bookingStartMinute;
    private readonly TimeSpan _newTimeSlotsReleasedTime;

    public LocalizedString DisabledDayLabel { get; }

    public LocalizedString ApplyFilterButtonText { get; }

    public ObservableCollection<RoomBookingDayItemWrapper> BookingDayItems { get; set; } = new ObservableCollection<RoomBookingDayItemWrapper>();

    public RoomBookingAvailableRoomsTimeFilterViewModel(
        RoomBookingConfig roomBookingConfig,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper,
        BottomSheetSizeConstants bottomSheetSizeConstants,
        IClock clock,
        DateTimeLocalizationService dateTimeLocalizationService) : base(bottomSheetSizeConstants, roomBookingConfig, roomBookingDateTimeMapper)
    {
        _clock = clock;
        _dateTimeLocalizationService = dateTimeLocalizationService;
        _numberOfDays = roomBookingConfig.NumberOfForwardBookingDays;
        _bookingStartMinute = roomBookingConfig.BookingStartMinute;
        // Builds the release time of day from the configured hour and minute, so 18 and 30 give
        // 18:30. ResetDay compares it against _now.TimeOfDay.
        _newTimeSlotsReleasedTime = new TimeSpan(roomBookingConfig.NewTimeSlotsReleasedTimeHour, roomBookingConfig.NewTimeSlotsReleasedTimeMinute, 0);
        BottomSheetSize = bottomSheetSizeConstants.Full;

        // The header save button is labelled as clear, and OnHeaderSave closes the sheet with
        // ClearFilter.
        SaveButtonText = I18N.Translate("Common_BottomSheet_Clear");
        Title = I18N.Translate("RoomBooking_DayPicker_Title").Text;
        ApplyFilterButtonText = I18N.Translate("RoomBooking_DayPicker_ApplyFilterButton");
        // The placeholder in the translated text is filled with the zero-padded release time, so
        // hour 8 and minute 5 give 08:05.
        DisabledDayLabel = I18N.Translate("RoomBooking_DayPicker_DisabledText", (string text) => string.Format(text, $"{roomBookingConfig.NewTimeSlotsReleasedTimeHour:D2}:{roomBookingConfig.NewTimeSlotsReleasedTimeMinute:D2}"));
        _today = DateOnly.FromDateTime(_clock.Today);
        _now = _clock.Now;

        // Runs only after _today and _now are set, because ResetDay and the selection handler it
        // triggers both read them.
        ResetDay();
    }

    private void ResetDay()
    {
        var dayItems = new List<RoomBookingDayItem>();
        var todayItem = new RoomBookingDayItem{Title = I18N.Translate("Common_Today"), Value = _today, SubTitle = _today.Day.ToString(System.Globalization.CultureInfo.InvariantCulture)};
        dayItems.Add(todayItem);

        // Adds one item per following day, giving _numberOfDays items in total when it is at least
        // 1; with 7, offsets 1 to 6 follow today. With 1 or less, only today is listed.
        for (int dayOffset = 1; dayOffset < _numberOfDays; dayOffset++)
        {
            var day = DateOnly.FromDateTime(_now).AddDays(dayOffset);
            var dayItem = new RoomBookingDayItem{Title = _dateTimeLocalizationService.ToDisplayDateString(day, true), Value = day, SubTitle = day.Day.ToString(System.Globalization.CultureInfo.InvariantCulture)};
            dayItems.Add(dayItem);
        }

        // Exactly one of these two flags is true. With a release time of 18:00, at 17:59 today
        // stays bookable and the last day is locked; from 18:00 today is locked and the last day
        // opens.
        var isBeforeReleaseTime = _now.TimeOfDay < _newTimeSlotsReleasedTime;
        var isAfterOrEqualReleaseTime = _now.TimeOfDay >= _newTimeSlotsReleasedTime;

        // The collection is replaced before any selection is made, because
        // OnBookingDaySelectedItemChanged iterates BookingDayItems.
        BookingDayItems = new ObservableCollection<RoomBookingDayItemWrapper>(dayItems.Select(x => new RoomBookingDayItemWrapper(x)));

        BookingDayItems.First().IsSelected = isBeforeReleaseTime;
        BookingDayItems.First().Item.IsEnabled = isBeforeReleaseTime;
        BookingDayItems.First().DisabledDayLabel = I18N.Translate("RoomBooking_DayPicker_DisabledFirstDayText");

        if (isBeforeReleaseTime)
        {
            // Assigning the selected item runs OnBookingDaySelectedItemChanged, which deselects
            // the other days and fills Starts for this day.
            BookingDaySelectedItem = BookingDayItems.First();
        }
        else if (BookingDayItems.Count > 1)
        {
            // With today locked, the next day becomes the default. If the list holds only today,
            // no day is selected here.
            var second = BookingDayItems[1];
            BookingDaySelectedItem = second;
            second.IsSelected = true;
        }

        // With a single item, first and last are the same wrapper, so these two lines overwrite
        // the enabled state and label set above.
        BookingDayItems.Last().Item.IsEnabled = isAfterOrEqualReleaseTime;
        BookingDayItems.Last().DisabledDayLabel = DisabledDayLabel;
    }

    [ObservableProperty] private RoomBookingDayItemWrapper? _bookingDaySelectedItem;

    public override void OnHeaderSave(object? sender, EventArgs e)
    {
        CloseWithResult(RoomBookingAvailableRoomsTimeFilterResult.ResultAction.ClearFilter);
    }

    /// <summary>
    /// The generated ApplyFilterCommand closes the sheet with the ApplyFilter action.
    /// </summary>
    [RelayCommand]
    private void ApplyFilter()
    {
        CloseWithResult(RoomBookingAvailableRoomsTimeFilterResult.ResultAction.ApplyFilter);
    }

    private void CloseWithResult(RoomBookingAvailableRoomsTimeFilterResult.ResultAction action)
    {
        // The result carries this view model rather than copied values, so the caller reads
        // BookingDaySelectedItem, SelectedStart and SelectedEnd from it.
        var result = new RoomBookingAvailableRoomsTimeFilterResult
        {
            Action = action,
            ViewModel = this
        };

        Close(result, false);
    }

    /// <summary>
    /// Generated hook that runs after BookingDaySelectedItem changes. It keeps IsSelected in step
    /// with the selection and rebuilds the start hours for the chosen day.
    /// </summary>
    partial void OnBookingDaySelectedItemChanged(RoomBookingDayItemWrapper? value)
    {
        foreach (var item in BookingDayItems)
        {
            if (item != value)
            {
                item.IsSelected = false;
            }
        }

        if (value == null)
        {
            Starts = new ObservableCollection<BookRoomBookingStartItemViewModel>();
            SelectedStart = null;
            return;
        }

        value.IsSelected = true;

        DateTime firstValidStart;
        // Only today is limited by the current time; any other day starts at the configured
        // earliest hour.
        if (value.Item.Value == _today)
        {
            // Today's first start is the current hour only while the minute is before
            // _bookingStartMinute, otherwise the next hour. With 15, 10:05 gives 10:00 and 10:20
            // gives 11:00. It is never earlier than the configured earliest hour.
            var currentBasedStart = _today.ToDateTime(new TimeOnly(_now.Hour, 0), DateTimeKind.Local).AddHours(_now.Minute < _bookingStartMinute ? 0 : 1);
            var earliestStart = _today.ToDateTime(new TimeOnly(RoomBookingConfig.BookingNotBeforeHourOfDay, 0), DateTimeKind.Local);
            firstValidStart = currentBasedStart > earliestStart ? currentBasedStart : earliestStart;
        }
        else
        {
            firstValidStart = value.Item.Value.ToDateTime(new TimeOnly(RoomBookingConfig.BookingNotBeforeHourOfDay, 0), DateTimeKind.Local);
        }

        // With an earliest hour of 8, a latest hour of 20, a start minute of 15 and a current time
        // of 10:20, today's starts run from 11:00 up to 20:00, as ToHourRange produces them.
        var lastValidStart = value.Item.Value.ToDateTime(new TimeOnly(RoomBookingConfig.BookingNotAfterHourOfDay, 0), DateTimeKind.Local);
        var starts = RoomBookingDateTimeMapper.ToHourRange(firstValidStart, lastValidStart).Select(dt => new BookRoomBookingStartItemViewModel(dt, RoomBookingDateTimeMapper)).ToObservableCollection();
        // Starts is assigned before SelectedStart because, when the selected start changes, the
        // base class builds Ends from Starts.Last().
        Starts = starts;
        SelectedStart = starts.FirstOrDefault();
    }
}
