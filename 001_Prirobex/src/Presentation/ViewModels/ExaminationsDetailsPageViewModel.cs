/*
 * Backs an examination detail page: it loads one examination by the id given as a navigation query
 * parameter, maps it into a detail view model and a special-needs section, and opens modals or
 * bottom sheets to register, unregister, and book or unbook a computer. LoadExam stores the raw
 * examination in _examination, and every flow method throws while it is null, so flows work only
 * after a load has finished. Each bottom sheet gets a callback that reruns LoadExam. Two messenger
 * subscriptions reset IsInitialized and rerun InitializeAsync, so the page reloads after a
 * registration error or after special needs are saved.
 */
namespace Prirobex.Presentation.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using CommunityToolkit.Mvvm.ComponentModel;
    using CommunityToolkit.Mvvm.Input;
    using CommunityToolkit.Mvvm.Messaging;
    using Prirobex.Business;
    using Prirobex.Business.Models;
    using Prirobex.Commons.Config;
    using Prirobex.Extensions;
    using Prirobex.Presentation.Components;
    using Prirobex.Presentation.Components.Examination;
    using Prirobex.Presentation.Mappers;
    using Prirobex.Presentation.Models;
    using Prirobex.Presentation.Pages.Examinations;
    using Prirobex.Presentation.Services;
    using Prirobex.Presentation.ViewModels.Base;
    using Microsoft.Maui.Controls;
    using I18N = I18n.I18N;

    [QueryProperty("ExaminationId", "ExaminationId")]
    public partial class ExaminationsDetailsPageViewModel : ViewModelBase
    {
        private readonly TalExamService _talExamService;
        private readonly TalSpecialNeedService _talSpecialNeedService;
        private readonly BottomSheetService _bottomSheetService;
        private readonly ExaminationViewModelsMapper _examinationViewModelsMapper;
        private readonly ExaminationConfig _examinationConfig;

        /// <summary>
        /// Assigning this through the generated property raises CanExecuteChanged for the four
        /// register and unregister commands, because their CanExecute methods read button flags
        /// from it. Before the first load it is null, so all four report false.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(StartRegisterFlowFromMainCardCommand))]
        [NotifyCanExecuteChangedFor(nameof(StartRegisterFlowFromStartItemCardCommand))]
        [NotifyCanExecuteChangedFor(nameof(StartUnRegisterFlowFromMainCardCommand))]
        [NotifyCanExecuteChangedFor(nameof(StartUnRegisterFlowFromStartItemCardCommand))]
        private ExaminationDetailViewModel _examinationViewModel;

        [ObservableProperty]
        private ExaminationSpecialNeedsSectionViewModel _specialNeedsSectionViewModel;

        private Examination _examination;

        /// <summary>
        /// Shell fills this from the "ExaminationId" query parameter. LoadExam reads it, so it must
        /// be set before InitializeAsync runs.
        /// </summary>
        public int ExaminationId { get; set; }
        /// <summary>
        /// Starts as an empty wrapper. InitializeAsync replaces it with one that wraps LoadExam, so
        /// bindings can follow the load state.
        /// </summary>
        [ObservableProperty] private NotifyTaskCompletion _examTask = new NotifyTaskCompletion();

        public ExaminationsDetailsPageViewModel(TalExamService talExamService, TalSpecialNeedService talSpecialNeedService, BottomSheetService bottomSheetService, ExaminationViewModelsMapper examinationViewModelsMapper, ExaminationConfig examinationConfig)
        {
            _talExamService = talExamService;
            _talSpecialNeedService = talSpecialNeedService;
            _bottomSheetService = bottomSheetService;
            _examinationViewModelsMapper = examinationViewModelsMapper;
            _examinationConfig = examinationConfig;

            // Both handlers clear IsInitialized and then start InitializeAsync without awaiting
            // it. Registering with WeakReferenceMessenger means these subscriptions do not keep
            // this view model alive.
            WeakReferenceMessenger.Default.Register<ExaminationDetailInvalidateDataAfterRegisterError>(this, (_, _) =>
            {
                IsInitialized = false;
                InitializeAsync().Forget();
            });
            WeakReferenceMessenger.Default.Register<ExaminationUserSavedSpecialNeeds>(this, (_, _) =>
            {
                IsInitialized = false;
                InitializeAsync().Forget();
            });
        }

        public override async Task InitializeAsync()
        {
            try
            {
                // The new wrapper is assigned to ExamTask before it is awaited, so the view sees
                // the running load. Exceptions raised by the awaited load end in the empty catch
                // and are not rethrown.
                await (this.ExamTask = new NotifyTaskCompletion(LoadExam, false)).Task;
            }
            catch (Exception)
            {
            }
        }

        private Task LoadExam()
        {
            return IsBusyFor(async () =>
            {
                // LoadingWrap supplies the cancellation token that is passed to
                // GetExaminationAsync.
                var examination = await LoadingWrap(async ct => await _talExamService.GetExaminationAsync(ExaminationId, ct));

                // The raw model is kept because the register, unregister and computer flows pass
                // it to their bottom sheet view models.
                this._examination = examination;

                var examinationViewModel = _examinationViewModelsMapper.MapDetail(examination, this);

                this.ExaminationViewModel = examinationViewModel;
                // The section is given the same OpenSpecialNeedsEditModalCommand, so editing from
                // the section opens the same modal as the register flow does.
                this.SpecialNeedsSectionViewModel = new ExaminationSpecialNeedsSectionViewModel(examinationViewModel.FirstItem, OpenSpecialNeedsEditModalCommand);
            });
        }

        private bool CanStartRegisterFlowFromMainCard()
        {
            // Only ExaminationViewModel is null-checked, and FirstItem is read as present. Before
            // a load the result is false.
            return this.ExaminationViewModel?.FirstItem.RegisterButtonEnabled ?? false;
        }

        private bool CanStartUnRegisterFlowFromMainCard()
        {
            return this.ExaminationViewModel?.FirstItem.UnregisterButtonEnabled ?? false;
        }

        private bool CanStartRegisterFlowFromStartItemCard(ExaminationStartViewModel start)
        {
            // start is the command parameter from a start item card. A null parameter disables the
            // command.
            return start?.RegisterButtonEnabled ?? false;
        }

        private bool CanStartUnRegisterFlowFromStartItemCard(ExaminationStartViewModel start)
        {
            return start?.UnregisterButtonEnabled ?? false;
        }

        [RelayCommand]
        private async Task OpenMaxPlatsReadMoreModal()
        {
            await Shell.Current.Navigation.PushModalAsync(new ExaminationsMaxPlaysReadMoreModalPage());
        }

        [RelayCommand]
        private async Task OpenDigitalExamReadMoreModal()
        {
            await Shell.Current.Navigation.PushModalAsync(new ExaminationsDigitalExamReadMoreModalPage(_examinationConfig));
        }

        [RelayCommand(CanExecute = nameof(CanStartRegisterFlowFromMainCard))]
        private async Task StartRegisterFlowFromMainCardAsync()
        {
            await StartRegisterFlowAsync();
        }

        [RelayCommand(CanExecute = nameof(CanStartUnRegisterFlowFromMainCard))]
        private async Task StartUnRegisterFlowFromMainCardAsync()
        {
            // FirstItem.EventId may be null here; StartUnRegisterFlowAsync then throws after its
            // fallback finds the same null value.
            await StartUnRegisterFlowAsync(this.ExaminationViewModel.FirstItem.EventId);
        }

        [RelayCommand(CanExecute = nameof(CanStartRegisterFlowFromStartItemCard))]
        private async Task StartRegisterFlowFromStartItemCardAsync(ExaminationStartViewModel start)
        {
            await StartRegisterFlowAsync(start);
        }

        [RelayCommand(CanExecute = nameof(CanStartUnRegisterFlowFromStartItemCard))]
        private async Task StartUnRegisterFlowFromStartItemCardAsync(ExaminationStartViewModel start)
        {
            // A null start passes a null eventId, which StartUnRegisterFlowAsync replaces with the
            // main event's id.
            await StartUnRegisterFlowAsync(start?.EventId);
        }

        [RelayCommand]
        public async Task OpenSpecialNeedsEditModal()
        {
            await Shell.Current.Navigation.PushModalAsync(new ExaminationsSpecialNeedsModalPage(_talSpecialNeedService, this.ExaminationViewModel.FirstItem));
        }

        async Task StartRegisterFlowAsync(ExaminationStartViewModel start = null)
        {
            if (_examination == null)
            {
                throw new InvalidOperationException("_examination cannot be null when starting register flow.");
            }

            // On a start card its own IsFullyBooked decides. On the main card the waiting list is
            // forced only for a fully booked exam with a single locality; a fully booked exam with
            // two localities gives false.
            var forceWaitingList = start != null
                ? start.IsFullyBooked
                : this.ExaminationViewModel.FirstItem.IsFullyBooked && !this.ExaminationViewModel.HasMultipleLocalities;

            // The LoadExam callback lets the sheet refresh this page after it changes the
            // registration.
            var bottomSheetViewModel = new ExaminationRegisterContentViewModel(_talExamService, _bottomSheetService.BottomSheetSizeConstants, _examinationViewModelsMapper, async () => await LoadExam(), _examination, forceWaitingList, start);
            var bottomSheetContent = new ExaminationRegisterContentView(bottomSheetViewModel);
            var result = await _bottomSheetService.ShowAsync<ExaminationRegisterContentViewResult>(bottomSheetContent, bottomSheetViewModel, null, true);

            // The result may be null. The special-needs modal opens only when the sheet returns
            // true, and only after the sheet has closed.
            if (result?.OpenSpecialNeedsModal == true)
            {
                await OpenSpecialNeedsEditModalCommand.ExecuteAsync(null);
            }
        }

        // Calling with no argument implies we want to unregister the primary/main exam event.
        // Calling with a specific eventId implies we want to unregister a start time event.
        async Task StartUnRegisterFlowAsync(int? eventId)
        {
            if (_examination == null)
            {
                throw new InvalidOperationException("_examination cannot be null when starting unregister flow.");
            }

            // This is just to cover when users haven't registered yet to any event.
            eventId ??= this.ExaminationViewModel.FirstItem.EventId;

            // This point is reached only when the caller passed null and the main item also has no
            // event id.
            if (eventId == null)
            {
                throw new InvalidOperationException("eventId cannot be null when starting unregister flow.");
            }

            // The sheet receives the resolved id, which is either a start time event or the main
            // event.
            var bottomSheetViewModel = new ExaminationUnRegisterContentViewModel(_talExamService, _bottomSheetService.BottomSheetSizeConstants, _examinationViewModelsMapper, async () => await LoadExam(), _examination, eventId.Value);
            var bottomSheetContent = new ExaminationUnRegisterContentView(bottomSheetViewModel);
            await _bottomSheetService.ShowAsync(bottomSheetContent, bottomSheetViewModel);
        }


        [RelayCommand]
        private async Task StartBookComputerFlowAsync()
        {
            await StartBookUnbookComputerFlowAsync(ExaminationBookComputerMode.Book);
        }

        [RelayCommand]
        private async Task StartUnbookComputerFlowAsync()
        {
            await StartBookUnbookComputerFlowAsync(ExaminationBookComputerMode.Unbook);
        }


        async Task StartBookUnbookComputerFlowAsync(ExaminationBookComputerMode bookingMode)
        {
            if (_examination == null)
            {
                throw new InvalidOperationException($"{nameof(_examination)} cannot be null when starting {bookingMode} computer flow.");
            }

            // Computer booking always targets the main event, never a start item.
            var primaryEventId = this.ExaminationViewModel.FirstItem.EventId;
            if (primaryEventId == null)
            {
                throw new InvalidOperationException($"eventId cannot be null when starting {bookingMode} computer flow.");
            }

            // Build bottom sheet viewmodel, view and footer.
            var bottomSheetViewModel = new ExaminationBookComputerContentViewModel(_talExamService, _bottomSheetService.BottomSheetSizeConstants, async () => await LoadExam(), _examination, primaryEventId.Value, bookingMode);
            var bottomSheetContent = new ExaminationBookComputerContentView(bottomSheetViewModel);
            // The mode chooses both the command that the footer button runs and its translated
            // label. Book maps to BookComputerCommand, and every other mode maps to
            // UnbookComputerCommand.
            var bottomSheetAsyncCommand = bookingMode == ExaminationBookComputerMode.Book ? bottomSheetViewModel.BookComputerCommand : bottomSheetViewModel.UnbookComputerCommand;
            var bottomSheetFooter = new EvdevanBottomSheetButtonFooter(bookingMode == ExaminationBookComputerMode.Book ? I18N.Translate("Exams_Detail_DigitalExamRequestComputerCard_RequestComputer") : I18N.Translate("Exams_Detail_DigitalExamRequestComputerCard_UnRequestComputer"), bottomSheetAsyncCommand);

            // Show sheet.
            await _bottomSheetService.ShowAsync<ExaminationBookComputerContentViewModel>(bottomSheetContent, bottomSheetViewModel, bottomSheetFooter, true);
        }
    }
}
