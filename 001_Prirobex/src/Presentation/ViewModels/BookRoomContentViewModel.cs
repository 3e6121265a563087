/*
 * Drives a bottom sheet that books one student room, either for a start and end the user picks or,
 * in fixed time mode, for the whole hour range passed in. The constructor turns start and end into
 * hourly start items and sets up a state container, whose state changes call
 * SetPropertiesBasedOnState to adjust title, sheet size, dismissal and footer. The BookRoom
 * command moves to Loading and sends Start and End, mapped without time zone, to the booking
 * service. It then ends in Success (notify, callback, track, close) or in Error with a localized
 * message, and tracking properties are built from the room, the times and the clock.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Services;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

public partial class BookRoomContentViewModel : RoomBookingTimePickerBaseViewModel
{
    private readonly RoomBookingService _roomBookingService;
    private readonly IClock _clock;
    private readonly StudentRoomViewModel _studentRoom;
    /// <summary>
    /// Optional extra tracking properties, merged into every booking event by GetEventProperties.
    /// </summary>
    private readonly Dictionary<string, string>? _bookTrackProperties;
    /// <summary>
    /// Awaited only after a successful booking, before the event is tracked and the sheet closes.
    /// </summary>
    private readonly Func<Task> _bookingDoneCallback;

    /// <summary>
    /// String state names handed to the state container and compared in SetPropertiesBasedOnState.
    /// </summary>
    public struct States
    {
        public const string Initial = "Initial";
        public const string Loading = "Loading";
        public const string Success = "Success";
        public const string Error = "Error";
    }

    public StateContainerViewModel State { get; }

    private LocalizedString _errorMessage = I18N.Translate("Common_GenericErrorMessage");

    public LocalizedString ErrorMessage
    {
        get => _errorMessage;
        set
        {
            // Change notifications are raised only when the value actually differs.
            if (_errorMessage != value)
            {
                OnPropertyChanging();
                _errorMessage = value;
                OnPropertyChanged();
            }
        }
    }

    public bool FixedTimeMode { get; }

    public bool ShowTimeSelection => !FixedTimeMode;

    /// <summary>
    /// In fixed mode the booking spans from the first hourly start to one hour after the last. For
    /// example, starts of 10:00, 11:00 and 12:00 give 10:00 to 13:00.
    /// </summary>
    protected override DateTime? Start =>
        FixedTimeMode ? Starts.First().DateTime : SelectedStart?.DateTime;

    protected override DateTime? End => FixedTimeMode
        ? Starts.Last().DateTime.AddHours(1)
        : SelectedEnd?.DateTime;

    public LocalizedString DateLabel { get; }

    public BookRoomContentViewModel(
        BottomSheetSizeConstants bottomSheetSizeConstants,
        RoomBookingConfig roomBookingConfig,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper,
        DateTimeLocalizationService dateTimeLocalizationService,
        RoomBookingService roomBookingService,
        IClock clock,
        Func<Task> bookingDoneCallback,
        StudentRoomViewModel studentRoom,
        DateTime start,
        DateTime end,
        bool forceFixedTime = false,
        Dictionary<string, string>? bookTrackProperties = null
    ) : base(bottomSheetSizeConstants, roomBookingConfig, roomBookingDateTimeMapper)
    {
        _roomBookingService = roomBookingService;
        _clock = clock;
        _studentRoom = studentRoom;
        _bookTrackProperties = bookTrackProperties;
        _bookingDoneCallback = bookingDoneCallback;
        // The sheet has no cancel or save button; booking goes through the BookRoom command
        // instead.
        ShowCancelButton = false;
        ShowSaveButton = false;
        FixedTimeMode = forceFixedTime;
        Starts = RoomBookingDateTimeMapper
            .ToHourRange(start, end)
            .Select(dt => new BookRoomBookingStartItemViewModel(dt, roomBookingDateTimeMapper))
            .ToObservableCollection();
        // First() throws if the hour range yields no items, so start and end must give at least
        // one hourly start.
        SelectedStart = Starts.First();

        DateLabel = dateTimeLocalizationService.ToDisplayDateString(start);
        State = new(States.Initial, States.Loading, SetPropertiesBasedOnState);
    }

    [RelayCommand]
    private async Task BookRoom()
    {
        // The state switches to Loading before any work, and SetPropertiesBasedOnState then blocks
        // dismissal until a final state is reached.
        await State.ChangeAsync(States.Loading);

        try
        {
            // These throws are caught below, which reports them with the diagnostics properties
            // and shows the generic error.
            if (Start == null)
            {
                throw new InvalidOperationException("Start cannot be null when booking room.");
            }

            if (End == null)
            {
                throw new InvalidOperationException("End cannot be null when booking room.");
            }

            var formattedStart = DateTimeMapper.MapWithoutTimeZone(Start);
            var formattedEnd = DateTimeMapper.MapWithoutTimeZone(End);
            var result = await _roomBookingService.BookRoomAsync(_studentRoom.ExtId, formattedStart, formattedEnd);
            if (result is { BookRoomResultCode: BookRoomResultCode.Success })
            {
                WeakReferenceMessenger.Default.Send(new RoomBookingUserDidBookOrUnbookRoom());

                try
                {
                    // Exceptions from the callback are discarded here, so the success event, the
                    // Success state and Close still happen.
                    await _bookingDoneCallback();
                }
                catch
                {
                }

                // Track booking after successful booking
                ReportUtil.ReportEvent("RoomBooking-Book", GetEventProperties());

                await State.ChangeAsync(States.Success);
                Close();
            }
            else
            {
                // A null result or any non-success code ends up in this branch; a null result
                // reaches the default case.
                var shouldInvalidateSearchResultsDueToError = false;

                var trackedData = GetEventProperties(result?.BookRoomResultCode);
                ReportUtil.ReportEvent("RoomBooking-Book-Error", trackedData);

                switch (result?.BookRoomResultCode)
                {
                    case BookRoomResultCode.ErrorGenericError:
                    case BookRoomResultCode.ErrorRoomNotFound:
                    case BookRoomResultCode.ErrorRoomNotBookableBefore7:
                    case BookRoomResultCode.ErrorRoomNotBookableAfter22:
                    case BookRoomResultCode.ErrorTooLateToBook:
                    case BookRoomResultCode.ErrorTooLateToRebook:
                    case BookRoomResultCode.ErrorTooEarlyToBook48H:
                    case BookRoomResultCode.ErrorTooEarlyToBook14D:
                    case BookRoomResultCode.ErrorBookingShouldBeMax4H:
                    case BookRoomResultCode.ErrorReachedMax4Bookings:
                    case BookRoomResultCode.ErrorReachedMax4HBooked:
                    case BookRoomResultCode.ErrorNotBookableByStudents:
                    case BookRoomResultCode.ErrorUserNotFound:
                    {
                        // For these codes the message comes from the Swedish and English error
                        // texts in the result.
                        ErrorMessage = I18N.Translate(
                            result.ErrorSv,
                            result.ErrorEn
                        );
                        break;
                    }
                    case BookRoomResultCode.ErrorTimeEditError:
                    {
                        ErrorMessage = I18N.Translate(result.ErrorSv, result.ErrorEn);
                        // Conflicts reported by the booking system and unknown outcomes ask
                        // listeners to drop the search results currently shown.
                        shouldInvalidateSearchResultsDueToError = true;
                        break;
                    }
                    default:
                    {
                        ErrorMessage = I18N.Translate("RoomBooking_BookBottomSheet_ErrorUnknown");
                        shouldInvalidateSearchResultsDueToError = true;
                        break;
                    }
                }

                // ErrorMessage is assigned before the Error state is entered, so the message is
                // already in place when the state changes.
                await State.ChangeAsync(States.Error);
                if (shouldInvalidateSearchResultsDueToError)
                {
                    WeakReferenceMessenger.Default.Send(new RoomBookingInvalidateSearchResultAfterError());
                }
            }
        }
        catch (Exception e)
        {
            // Catches failures from the null checks, the service call and the state changes alike,
            // replacing any earlier message with the generic one.
            ReportUtil.ReportException(e, GetDiagnosticsProperties());
            ErrorMessage = I18N.Translate("Common_GenericErrorMessage");
            await State.ChangeAsync(States.Error);
        }
    }

    private void SetPropertiesBasedOnState(string state)
    {
        // The title is shown only in the Initial state and is cleared for Loading, Success and
        // Error.
        Title = state == States.Initial
            ? I18N.Translate("RoomBooking_BookBottomSheet_TitleFormat", s => string.Format(s, _studentRoom.Name)).Text
            : "";
        // In the Initial state the sheet is Large when time selection is shown and Small in fixed
        // mode. Every other state uses Medium.
        BottomSheetSize = state == States.Initial
            ? ShowTimeSelection ? BottomSheetSizeConstants.Large : BottomSheetSizeConstants.Small
            : BottomSheetSizeConstants.Medium;
        CanBeDismissed = state != States.Loading;
        ShowFooter = state == States.Initial;
    }

    private Dictionary<string, string> GetEventProperties(BookRoomResultCode? resultCode = null) =>
        ReportUtil.MergeProperties(
            _bookTrackProperties,
            ReportUtil.CreateProperties("BookRoom",
                ("RoomExtId", _studentRoom?.ExtId ?? "-"),
                ("Building", _studentRoom?.Building ?? "-"),
                ("FixedTimeMode", FixedTimeMode),
                ("Length", (End - Start)?.TotalHours.ToString("N0") ?? "-"),
                ("BookedWhen.Hour", _clock.Now.Hour.ToString("D")),
                ("TimeToBooking", FormatTimeToBooking(Start - _clock.Now)),
                ("BookRoomResultCode", resultCode?.ToString() ?? "-")
            )
        );

    private Dictionary<string, string> GetDiagnosticsProperties() =>
        ReportUtil.CreateProperties(
            "BookRoom",
            ("RoomExtId", _studentRoom?.ExtId),
            (
                "StartTime",
                Start?.ToString(CultureInfo.InvariantCulture)
            ),
            (
                "EndTime",
                End?.ToString(CultureInfo.InvariantCulture)
            )
        );

    private string FormatTimeToBooking(TimeSpan? timeToBooking)
    {
        // A null or negative span returns "-".
        if (timeToBooking is not { TotalMinutes: >= 0 })
        {
            return "-";
        }

        // The buckets are checked in order, so 5.5 hours gives "4-8h". Anything from 8 hours up
        // falls through to days: 30 hours is 1.25 days and gives "1-2d".
        return timeToBooking.Value.TotalHours switch
        {
            < 1 => "<1h",
            < 2 => "1-2h",
            < 4 => "2-4h",
            < 8 => "4-8h",
            _ => timeToBooking.Value.TotalDays switch
            {
                < 1 => "8h-1d",
                < 2 => "1-2d",
                _ => "2d+",
            }
        };
    }
}
