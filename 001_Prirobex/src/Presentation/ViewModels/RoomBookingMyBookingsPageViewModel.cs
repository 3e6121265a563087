using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Extensions;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.RoomBooking;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The signed-in user's room bookings, each of which can be unbooked from a bottom sheet.
/// </summary>
public partial class RoomBookingMyBookingsPageViewModel : LoginAwareViewModelBase
{
    private readonly RoomBookingService _roomBookingService;
    private readonly RoomBookingDateTimeMapper _roomBookingDateTimeMapper;
    private readonly DateTimeLocalizationService _dateTimeLocalizationService;
    private readonly BottomSheetService _bottomSheetService;

    public ObservableCollection<StudentRoomBookingViewModel> MyBookings { get; } = new();

    [ObservableProperty]
    private NotifyTaskCompletion _myBookingsTask = new();

    /// <summary>
    /// The base waits on the bookings load as this page's initialization.
    /// </summary>
    public override NotifyTaskCompletion InitTask => MyBookingsTask;

    public RoomBookingMyBookingsPageViewModel(
        RoomBookingService roomBookingService,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper,
        DateTimeLocalizationService dateTimeLocalizationService,
        BottomSheetService bottomSheetService)
    {
        _roomBookingService = roomBookingService;
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
        _dateTimeLocalizationService = dateTimeLocalizationService;
        _bottomSheetService = bottomSheetService;

        WeakReferenceMessenger.Default.Register<RoomBookingUserDidBookOrUnbookRoom>(this,
            OnRoomBookingUserDidBookOrUnbookRoom);

        WeakReferenceMessenger.Default.Register<RoomBookingInvalidateMyBookingsAfterError>(this,
            OnRoomBookingInvalidateMyBookingsAfterError);
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        ReportUtil.ReportPageNavigated(typeof(RoomBookingMyBookingsPage));
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // The property is assigned before awaiting so bindings see the new loading state at
            // once.
            await (MyBookingsTask = new NotifyTaskCompletion(LoadMyBookings)).Task;
        }
        catch (Exception)
        {
            // Recorded in MyBookingsTask, which the page shows.
        }
    }

    private Task LoadMyBookings()
    {
        return IsBusyFor(async () =>
        {
            var bookings = await _roomBookingService.GetMyStudentRoomBookingsAsync();
            MyBookings.ClearAndAddItems(bookings.Select(booking =>
                new StudentRoomBookingViewModel(booking, _roomBookingDateTimeMapper, _dateTimeLocalizationService)));
        });
    }

    /// <summary>
    /// A booking change elsewhere only marks the list stale; it is loaded again when the page
    /// appears.
    /// </summary>
    private void OnRoomBookingUserDidBookOrUnbookRoom(object recipient, RoomBookingUserDidBookOrUnbookRoom message)
    {
        IsInitialized = false;
    }

    /// <summary>
    /// After a failed unbooking the list is marked stale, and reloaded at once while this page is
    /// shown.
    /// </summary>
    private void OnRoomBookingInvalidateMyBookingsAfterError(object recipient, RoomBookingInvalidateMyBookingsAfterError message)
    {
        IsInitialized = false;
        if (Shell.Current?.CurrentPage is RoomBookingMyBookingsPage)
        {
            InitializeAsync().Forget();
        }
    }

    [RelayCommand]
    private async Task UnBookAsync(StudentRoomBookingViewModel booking)
    {
        // After a successful unbooking the list is reloaded right away.
        var bottomSheetViewModel = new UnBookRoomBottomSheetViewModel(
            _bottomSheetService.BottomSheetSizeConstants,
            _roomBookingService,
            booking,
            LoadMyBookings);
        var bottomSheetContent = new UnBookRoomContentView(bottomSheetViewModel);
        await _bottomSheetService.ShowAsync(bottomSheetContent, bottomSheetViewModel);
    }
}
