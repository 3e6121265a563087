/*
 * Loads the user's examinations and sorts them into three bindable card lists: open, booked and
 * future. LoadMyExams fetches the data from TalExamService, turns each exam into a card with
 * ExaminationViewModelsMapper, and fills the collections. InitializeAsync runs that load through
 * the MyExamsTask property, which InitTask exposes. When a message about registration, computer
 * booking or special needs arrives, the view model is marked as not initialized. CompactCardWidth
 * is fixed once, from the main display, when the view model is built.
 */
using System.Threading.Tasks;
using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Pages.Examinations;
using Prirobex.Presentation.ViewModels.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Tools;
using Prirobex.Util;
using Microsoft.Maui.Devices;

namespace Prirobex.Presentation.ViewModels;

public partial class ExaminationsStartPageViewModel : ViewModelBase
{
    private readonly TalExamService _talExamService;
    private readonly ExaminationViewModelsMapper _examinationViewModelsMapper;

    public double CompactCardWidth { get; }

    [ObservableProperty]
    private bool _hasFutureExaminations;
    public override NotifyTaskCompletion InitTask => MyExamsTask;

    public ObservableCollection<ExaminationCardViewModel> OpenExaminations { get; set; } = new();
    public ObservableCollection<ExaminationCardViewModel> BookedExaminations { get; set; } = new();

    public ObservableCollection<ExaminationCardViewModel> FutureExaminations { get; set; } = new();

    public RelatedContentListViewModel RelatedContent { get; } = new(
        new List<RelatedContentListItemViewModel>
        {
            new RelatedContentListItemViewModel
            {
                Icon = EvdevanIcon.Search,
                Title = I18N.Translate("Exams_StartPageRelated_SearchTitle"),
                SubTitle = I18N.Translate("Exams_StartPageRelated_SearchSubTitle"),
                TargetAction = () => Shell.Current.GoToExaminationSearchPageAsync()
            }
        }
    );

    [ObservableProperty]
    private NotifyTaskCompletion _myExamsTask = new();

    public ExaminationsStartPageViewModel(TalExamService talExamService,
        ExaminationViewModelsMapper examinationViewModelsMapper, IDeviceDisplay deviceDisplay)
    {
        _talExamService = talExamService;
        _examinationViewModelsMapper = examinationViewModelsMapper;

        // Pixel width divided by density gives device-independent units, scaled to 80 percent. For
        // example, 1080 pixels at density 3 gives 360, and 360 times 0.8 gives a card width of
        // 288.
        CompactCardWidth = deviceDisplay.MainDisplayInfo.Width /
                           deviceDisplay.MainDisplayInfo.Density *
                           0.8;

        // Each of the three registrations only clears IsInitialized and ignores the message
        // contents.
        WeakReferenceMessenger.Default.Register<object, ExaminationUserDidRegisterOrUnregister>(
            this,
            (_, _) => { IsInitialized = false; }
        );
        WeakReferenceMessenger.Default.Register<object, ExaminationUserDidBookOrUnbookComputer>(
            this,
            (_, _) => { IsInitialized = false; }
        );
        WeakReferenceMessenger.Default.Register<object, ExaminationUserSavedSpecialNeeds>(
            this,
            (_, _) => { IsInitialized = false; }
        );
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        ReportUtil.ReportPageNavigated(typeof(ExaminationsStartPage));
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // MyExamsTask is replaced before the await, so InitTask already points to the running
            // load while it is in progress.
            await (MyExamsTask = new NotifyTaskCompletion(LoadMyExams)).Task;
        }
        catch (Exception)
        {
            // Those are recorded in NotifyTaskCompletion MyExamsTask and they are displayed.
        }
    }

    private Task LoadMyExams(bool refresh)
    {
        return IsBusyFor(async () =>
        {
            var myExams = await _talExamService.GetMyExamsAsync(refresh);

            // Select is lazy, so no card is mapped until the foreach below walks the sequence.
            IEnumerable<ExaminationCardViewModel> suggestedExams = myExams.SuggestedExams.Select(exam =>
                _examinationViewModelsMapper.MapCard(exam)
            );
            // Booked exams come first and pre-bookings follow, so cards keep that order in
            // BookedExaminations.
            List<Examination> bookedOrPreBookedExams = myExams.BookedExams.Concat(myExams.PreBookings).ToList();
            IEnumerable<ExaminationCardViewModel> bookedExams = bookedOrPreBookedExams.Select(
                exam => _examinationViewModelsMapper.MapCard(exam)
            );
            
            // These are the event ids of every item in the booked and pre-booked exams. They can
            // be null, because EventId is nullable.
            List<int?> bookedEventIds = bookedOrPreBookedExams.SelectMany(
                x => x.Items.Select(y => y.EventId)
            ).ToList();

            List<ExaminationCardViewModel> bookableExams = new();
            List<ExaminationCardViewModel> bookableInFutureExams = new();

            foreach (ExaminationCardViewModel exam in suggestedExams)
            {
                // A suggested exam is dropped if any of its event ids is already booked. For
                // example, a suggestion with EventIds {5, 7} is skipped when a booked item has
                // EventId 7.
                if (exam.EventIds.Any(eventId => bookedEventIds.Contains(eventId))) continue;
                
                // Bookable now takes priority over bookable in future. A suggestion that is
                // neither is not shown in any list.
                if (exam.IsBookable)
                {
                    bookableExams.Add(exam);
                }
                else if (exam.IsBookableInFuture)
                {
                    exam.IsCompactCard = true;
                    bookableInFutureExams.Add(exam);
                }
            }
            
            // The collections are refilled only after all sorting is done, so a failed fetch or
            // mapping leaves the previous contents in place.
            OpenExaminations.ClearAndAddItems(bookableExams);
            BookedExaminations.ClearAndAddItems(bookedExams);
            FutureExaminations.ClearAndAddItems(bookableInFutureExams);
            // This is true only when at least one future card exists.
            HasFutureExaminations = bookableInFutureExams.Any();
        });
    }
}
