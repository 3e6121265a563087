using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.Home;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels.Base;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The start page: the next day of the user's schedule, the user's exams and room bookings. The
/// three parts load side by side; a part that fails stays hidden while the others show, and the
/// page reports the failure.
/// </summary>
public partial class HomePageViewModel : LoginAwareViewModelBase
{
    private readonly ScheduleService _scheduleService;
    private readonly ScheduleViewModelMapper _scheduleViewModelMapper;
    private readonly TalExamService _talExamService;
    private readonly ExaminationViewModelsMapper _examinationViewModelsMapper;
    private readonly RoomBookingService _roomBookingService;
    private readonly RoomBookingDateTimeMapper _roomBookingDateTimeMapper;
    private readonly DateTimeLocalizationService _dateTimeLocalizationService;
    private readonly BottomSheetService _bottomSheetService;

    // Schedule

    public ScheduleDataViewModel ScheduleDataViewModel { get; } = new();

    [ObservableProperty]
    private bool _showScheduleSection;

    [ObservableProperty]
    private bool _hasScheduleData;

    [ObservableProperty]
    private bool _showNoScheduleData;

    [ObservableProperty]
    private bool _showNoScheduleCriteria;

    // Exams

    public ObservableCollection<ExaminationCardViewModel> BookedExaminations { get; } = new();

    public ObservableCollection<ExaminationCardViewModel> OpenExaminations { get; } = new();

    [ObservableProperty]
    private bool _hasBookedExaminations;

    [ObservableProperty]
    private bool _hasOpenExaminations;

    [ObservableProperty]
    private bool _showExamsSection;

    [ObservableProperty]
    private bool _showMyExams;

    // Room bookings

    public ObservableCollection<StudentRoomBookingViewModel> MyBookings { get; } = new();

    [ObservableProperty]
    private bool _showMyBookingsSection;

    public HomePageViewModel(
        ScheduleService scheduleService,
        ScheduleViewModelMapper scheduleViewModelMapper,
        TalExamService talExamService,
        ExaminationViewModelsMapper examinationViewModelsMapper,
        RoomBookingService roomBookingService,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper,
        DateTimeLocalizationService dateTimeLocalizationService,
        BottomSheetService bottomSheetService)
    {
        _scheduleService = scheduleService;
        _scheduleViewModelMapper = scheduleViewModelMapper;
        _talExamService = talExamService;
        _examinationViewModelsMapper = examinationViewModelsMapper;
        _roomBookingService = roomBookingService;
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
        _dateTimeLocalizationService = dateTimeLocalizationService;
        _bottomSheetService = bottomSheetService;

        // Every change to what the page shows, made on another page, marks it stale, so it is
        // loaded again when it next appears.
        WeakReferenceMessenger.Default.Register<HomePageViewModel, ScheduleUserCriteriaChanged>(this, (r, _) => r.IsInitialized = false);
        WeakReferenceMessenger.Default.Register<HomePageViewModel, ExaminationUserDidRegisterOrUnregister>(this, (r, _) => r.IsInitialized = false);
        WeakReferenceMessenger.Default.Register<HomePageViewModel, ExaminationUserDidBookOrUnbookComputer>(this, (r, _) => r.IsInitialized = false);
        WeakReferenceMessenger.Default.Register<HomePageViewModel, ExaminationUserSavedSpecialNeeds>(this, (r, _) => r.IsInitialized = false);
        WeakReferenceMessenger.Default.Register<HomePageViewModel, RoomBookingUserDidBookOrUnbookRoom>(this, (r, _) => r.IsInitialized = false);
        WeakReferenceMessenger.Default.Register<HomePageViewModel, RoomBookingInvalidateMyBookingsAfterError>(this, (r, _) => r.OnRoomBookingInvalidateMyBookingsAfterError());
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        ReportUtil.ReportPageNavigated(typeof(HomePage));
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // The property is assigned before awaiting so bindings see the new loading state at
            // once.
            await (InternalInitTask = new NotifyTaskCompletion(LoadAsync)).Task;
        }
        catch (Exception)
        {
            // Recorded in InternalInitTask, which the page shows.
        }
    }

    /// <summary>
    /// A refresh (pull to refresh) downloads the schedule and exams again instead of using the
    /// cached copies.
    /// </summary>
    private Task LoadAsync(bool refresh)
    {
        return IsBusyFor(async () =>
        {
            // Awaiting WhenAll rethrows the first failure once every part has finished.
            await Task.WhenAll(LoadScheduleAsync(refresh), LoadMyExamsAsync(refresh), LoadMyBookingsAsync());
        });
    }

    private async Task LoadScheduleAsync(bool refresh)
    {
        ShowScheduleSection = false;

        var criteria = await _scheduleService.GetMyScheduleCriteriaAsync(refresh);
        var scheduleEvents = new List<ScheduleEventViewModel>();
        if (criteria.HasCriteria)
        {
            // Null when there are no events in the next days.
            var events = await _scheduleService.GetMyScheduleDataForStartPageAsync(refresh) ?? new List<ScheduleEvent>();
            // The legend the events take their colour and label from.
            var coursesAndGroups = _scheduleViewModelMapper.MapCriteriaForStartPage(criteria);
            scheduleEvents = events.Select(scheduleEvent => new ScheduleEventViewModel(scheduleEvent, coursesAndGroups)).ToList();
        }

        ScheduleDataViewModel.SetScheduleData(scheduleEvents);
        HasScheduleData = scheduleEvents.Any();
        ShowNoScheduleData = criteria.HasCriteria && !HasScheduleData;
        ShowNoScheduleCriteria = !criteria.HasCriteria;
        ShowScheduleSection = true;
    }

    private async Task LoadMyExamsAsync(bool refresh)
    {
        ShowExamsSection = false;

        var myExams = await _talExamService.GetMyExamsAsync(refresh);

        var bookedOrPreBookedExams = (myExams.BookedExams ?? new List<Examination>())
            .Concat(myExams.PreBookings ?? new List<Examination>())
            .ToList();
        var bookedEventIds = bookedOrPreBookedExams.SelectMany(exam => exam.EventIds).ToHashSet();

        var bookedExams = bookedOrPreBookedExams.Select(exam => _examinationViewModelsMapper.MapCard(exam)).ToList();
        // A suggested exam sharing an event with a booked one is already listed as booked.
        var openExams = (myExams.SuggestedExams ?? new List<Examination>())
            .Select(exam => _examinationViewModelsMapper.MapCard(exam))
            .Where(exam => exam.IsBookable && !exam.EventIds.Any(bookedEventIds.Contains))
            .ToList();

        BookedExaminations.ClearAndAddItems(bookedExams);
        OpenExaminations.ClearAndAddItems(openExams);
        HasBookedExaminations = bookedExams.Any();
        HasOpenExaminations = openExams.Any();
        ShowMyExams = HasBookedExaminations || HasOpenExaminations;
        ShowExamsSection = ShowMyExams;
    }

    private async Task LoadMyBookingsAsync()
    {
        ShowMyBookingsSection = false;

        var bookings = await _roomBookingService.GetMyStudentRoomBookingsAsync();
        MyBookings.ClearAndAddItems(bookings.Select(booking =>
            new StudentRoomBookingViewModel(booking, _roomBookingDateTimeMapper, _dateTimeLocalizationService)));
        ShowMyBookingsSection = MyBookings.Any();
    }

    /// <summary>
    /// After a failed unbooking the bookings are marked stale, and reloaded at once while this page
    /// is shown.
    /// </summary>
    private void OnRoomBookingInvalidateMyBookingsAfterError()
    {
        IsInitialized = false;
        if (Shell.Current?.CurrentPage is HomePage)
        {
            InitializeAsync().Forget();
        }
    }

    [RelayCommand]
    private async Task UnBookAsync(StudentRoomBookingViewModel booking)
    {
        // After a successful unbooking the bookings are reloaded right away.
        var bottomSheetViewModel = new UnBookRoomBottomSheetViewModel(
            _bottomSheetService.BottomSheetSizeConstants,
            _roomBookingService,
            booking,
            LoadMyBookingsAsync);
        var bottomSheetContent = new UnBookRoomContentView(bottomSheetViewModel);
        await _bottomSheetService.ShowAsync(bottomSheetContent, bottomSheetViewModel);
    }

    [RelayCommand]
    private async Task GoToScheduleAsync()
    {
        await Shell.Current.GoToScheduleStartPageAsync();
    }
}
