using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One room with its free time slots per day; a slot is booked from a bottom sheet.
/// </summary>
[QueryProperty(nameof(RoomId), nameof(RoomId))]
[QueryProperty(nameof(PageTitle), nameof(PageTitle))]
public partial class RoomBookingRoomDetailsPageViewModel : ViewModelBase
{
    private readonly RoomBookingService _roomBookingService;
    private readonly RoomBookingConfig _roomBookingConfig;
    private readonly RoomBookingDateTimeMapper _roomBookingDateTimeMapper;
    private readonly DateTimeLocalizationService _dateTimeLocalizationService;
    private readonly BottomSheetService _bottomSheetService;
    private readonly IClock _clock;

    /// <summary>
    /// The room's ExtId, set by Shell navigation before InitializeAsync loads the room.
    /// </summary>
    public string RoomId { get; set; } = string.Empty;

    [ObservableProperty]
    private string _pageTitle = string.Empty;

    [ObservableProperty]
    private NotifyTaskCompletion _loadRoomTask = new();

    [ObservableProperty]
    private StudentRoomViewModel? _studentRoom;

    [ObservableProperty]
    private IEnumerable<StudentRoomAvailabilityDayViewModel> _availability = Array.Empty<StudentRoomAvailabilityDayViewModel>();

    public override NotifyTaskCompletion InitTask => LoadRoomTask;

    public RoomBookingRoomDetailsPageViewModel(
        RoomBookingService roomBookingService,
        RoomBookingConfig roomBookingConfig,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper,
        DateTimeLocalizationService dateTimeLocalizationService,
        BottomSheetService bottomSheetService,
        IClock clock)
    {
        _roomBookingService = roomBookingService;
        _roomBookingConfig = roomBookingConfig;
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
        _dateTimeLocalizationService = dateTimeLocalizationService;
        _bottomSheetService = bottomSheetService;
        _clock = clock;

        WeakReferenceMessenger.Default.Register<RoomBookingUserDidBookOrUnbookRoom>(this,
            OnRoomBookingUserDidBookOrUnbookRoom);

        WeakReferenceMessenger.Default.Register<RoomBookingInvalidateSearchResultAfterError>(this,
            OnRoomBookingInvalidateSearchResultAfterError);
    }

    public override async Task InitializeAsync()
    {
        try
        {
            await (LoadRoomTask = new NotifyTaskCompletion(LoadRoom)).Task;
        }
        catch (Exception)
        {
            // Recorded in LoadRoomTask, which the page shows.
        }
    }

    private Task LoadRoom()
    {
        return IsBusyFor(async () =>
        {
            var details = await _roomBookingService.GetRoomDetailsAsync(RoomId);
            if (details == null)
            {
                throw new InvalidOperationException(I18N.Translate("RoomBooking_RoomUnavailableErrorMessage").Text);
            }

            StudentRoom = new StudentRoomViewModel(details.StudentRoom);
            Availability = details.AvailabilityPerDay
                .Select(day => new StudentRoomAvailabilityDayViewModel(day, _roomBookingDateTimeMapper, _dateTimeLocalizationService))
                .ToList();

            // Navigation may come without a name; the room's own name then titles the page.
            if (string.IsNullOrEmpty(PageTitle))
            {
                PageTitle = StudentRoom.Name ?? string.Empty;
            }
        });
    }

    [RelayCommand]
    private async Task OpenMapAsync()
    {
        if (StudentRoom?.MapUrl is not { } mapUrl)
        {
            await Toast.Make(I18N.Translate("RoomBooking_RoomMapUrlUnavailableErrorMessage").Text).Show();
            return;
        }

        await LauncherService.OpenUrlAsync(mapUrl, GetDiagnosticsProperties());
    }

    [RelayCommand]
    private async Task BookRoomAsync(StudentRoomAvailabilityDayTimeSlotViewModel timeSlot)
    {
        if (StudentRoom == null)
        {
            return;
        }

        // A one-hour slot is booked as it is; a longer one lets the user choose start and end, with
        // the book button in the footer.
        var isBooking1h = Math.Abs((timeSlot.End - timeSlot.Start).TotalHours - 1) < 0.001;

        var bottomSheetViewModel = new BookRoomContentViewModel(
            _bottomSheetService.BottomSheetSizeConstants,
            _roomBookingConfig,
            _roomBookingDateTimeMapper,
            _dateTimeLocalizationService,
            _roomBookingService,
            _clock,
            () => Shell.Current.GoToMyBookingsPage(),
            StudentRoom,
            timeSlot.Start,
            timeSlot.End,
            isBooking1h,
            GetDiagnosticsProperties());
        var bottomSheetContent = new BookRoomContentView(bottomSheetViewModel);
        var bottomSheetFooter = !isBooking1h
            ? new EvdevanBottomSheetRoomBookingFooter(bottomSheetViewModel)
            : null;
        await _bottomSheetService.ShowAsync(bottomSheetContent, bottomSheetViewModel, bottomSheetFooter);
    }

    /// <summary>
    /// A booking changes the room's free slots, so they are loaded again when the page next
    /// appears.
    /// </summary>
    private void OnRoomBookingUserDidBookOrUnbookRoom(object recipient, RoomBookingUserDidBookOrUnbookRoom message)
    {
        IsInitialized = false;
    }

    /// <summary>
    /// A failed booking means the shown slots are stale; they are reloaded at once while this page
    /// is shown.
    /// </summary>
    private void OnRoomBookingInvalidateSearchResultAfterError(object recipient, RoomBookingInvalidateSearchResultAfterError message)
    {
        IsInitialized = false;
        if (Shell.Current?.CurrentPage is RoomBookingRoomDetailsPage)
        {
            InitializeAsync().Forget();
        }
    }

    private Dictionary<string, string> GetDiagnosticsProperties() =>
        ReportUtil.CreateProperties("RoomDetails", ("RoomExtId", RoomId));
}
