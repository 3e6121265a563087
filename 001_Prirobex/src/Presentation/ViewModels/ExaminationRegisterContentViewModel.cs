/*
 * Runs a bottom sheet that registers or pre-registers the student for one occurrence of an
 * examination and shows the outcome. The constructor builds the examination card, the location
 * radio options and a state container whose callback resizes the sheet for each state.
 * RegisterAsync moves to Loading, picks the event id and checks the codes, calls the exam service,
 * and then takes one of two paths. A successful result code broadcasts a message, runs the done
 * callback, rebuilds the card and moves to Success. Any other code sets a translated title and
 * message and moves to Error. Choosing a location switches pre-registration on or off depending on
 * whether that occurrence is fully booked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels
{
    public partial class ExaminationRegisterContentViewModel : BottomSheetViewModelBase
    {
        private readonly TalExamService _talExamService;
        private readonly ExaminationViewModelsMapper _examinationViewModelsMapper;
        /// <summary>
        /// Awaited only after a successful registration. Its exceptions are swallowed so that a
        /// failing callback cannot keep the sheet from reaching the Success state.
        /// </summary>
        private readonly Func<Task> _doneCallback;
        private readonly Examination _examination;

        /// <summary>
        /// Starts from the constructor argument and is rewritten in OnSelectedLocationChanged. It
        /// is sent to the service, chooses the Initial sheet size and drives ShowSuccessText, which
        /// is why that derived property is notified too.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ShowSuccessText))]
        private bool _isPreRegister;

        [ObservableProperty]
        private ExaminationCardViewModel _examinationCard;

        /// <summary>
        /// Notifies RegisterCommand so the register button re-evaluates CanExecuteRegister each
        /// time the user picks or clears a location.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RegisterCommand))]
        private ExaminationLocationRadioValue? _selectedLocation;

        /// <summary>
        /// Set only on the success path, and before the switch to Success, because the Success
        /// sheet size reads it.
        /// </summary>
        [ObservableProperty]
        private bool _showNotRegisteredMessage;
        /// <summary>
        /// The catch path in RegisterAsync does not assign ErrorMessage, so an error raised by an
        /// exception shows whatever message is currently stored; at first that is this generic
        /// text.
        /// </summary>
        private LocalizedString _errorMessage =
            I18N.Translate("Common_GenericErrorMessage");

        private LocalizedString _errorTitle =
            I18N.Translate("Exams_Register_ErrorMessageStandardTitle");

        /// <summary>
        /// Derived from ErrorTitle by its setter; starts true to match the initial title.
        /// </summary>
        [ObservableProperty]
        private bool _showErrorTitle = true;

        public StateContainerViewModel State { get; }

        public bool ShowSuccessText => !IsPreRegister;
        public bool ShowSuccessSpecialNeedsCard { get; }
        public IList<ExaminationLocationRadioValue> Locations { get; set; }

        /// <summary>
        /// The hand-written setter raises changing and changed only when the value really differs.
        /// It then derives ShowErrorTitle, so a translation with empty text hides the title.
        /// </summary>
        public LocalizedString ErrorTitle
        {
            get => _errorTitle;
            set
            {
                if (_errorTitle != value)
                {
                    OnPropertyChanging();
                    _errorTitle = value;
                    OnPropertyChanged();
                    ShowErrorTitle = !string.IsNullOrEmpty(_errorTitle.Text);
                }
            }
        }

        public LocalizedString ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (_errorMessage != value)
                {
                    OnPropertyChanging();
                    _errorMessage = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// selectedStart is optional. When it is null, MapCard receives a null event id.
        /// </summary>
        public ExaminationRegisterContentViewModel(TalExamService talExamService,
            BottomSheetSizeConstants bottomSheetSizeConstants, ExaminationViewModelsMapper examinationViewModelsMapper,
            Func<Task> doneCallback, Examination examination, bool isPreRegister,
            ExaminationStartViewModel? selectedStart = null) : base(bottomSheetSizeConstants)
        {
            _talExamService = talExamService;
            _examinationViewModelsMapper = examinationViewModelsMapper;
            _doneCallback = doneCallback;
            _examination = examination;
            IsPreRegister = isPreRegister;
            ShowCancelButton = false;
            ShowSaveButton = false;
            Title = I18N.Translate("Exams_RegisterBottomSheet_Title")!.Text;
            ExaminationCard = _examinationViewModelsMapper.MapCard(examination, selectedStart?.EventId, true);
            // Computed once from the first item of the initial card; it is not recomputed when the
            // card is replaced after a successful registration.
            ShowSuccessSpecialNeedsCard = ExaminationCard.FirstItem.HasPossibleSpecialNeeds;
            // Only occurrences that have an EventId become radio options. For example, three items
            // of which one has no EventId give two options.
            Locations = _examination.Items.Where(x => x.EventId.HasValue).Select(x =>
                new ExaminationLocationRadioValue { EventId = x.EventId!.Value, Label = x.LocationCity }).ToList();
            // Starts in Initial. SetPropertiesBasedOnState is the callback that sizes the sheet
            // and controls dismissal for each state.
            State = new StateContainerViewModel(States.Initial, States.Loading, SetPropertiesBasedOnState);
        }

        /// <summary>
        /// With several localities the command stays disabled until a location is chosen; with a
        /// single locality it is always enabled.
        /// </summary>
        private bool CanExecuteRegister()
        {
            return !ExaminationCard.HasMultipleLocalities || SelectedLocation is not null;
        }

        [RelayCommand(CanExecute = nameof(CanExecuteRegister))]
        private async Task RegisterAsync()
        {
            // Entering Loading first makes the sheet non-dismissable (see
            // SetPropertiesBasedOnState) while the request runs.
            await State.ChangeAsync(States.Loading);

            try
            {
                // GetEventId and the null checks below throw InvalidOperationException. The outer
                // catch reports it and switches to Error without changing the message.
                var eventId = GetEventId();

                if (eventId is null)
                {
                    throw new InvalidOperationException($"{nameof(eventId)} cannot be null.");
                }

                if (_examination.ExaminationCode is null)
                {
                    throw new InvalidOperationException($"{nameof(_examination.ExaminationCode)} cannot be null.");
                }

                if (_examination.CourseCode is null)
                {
                    throw new InvalidOperationException($"{nameof(_examination.CourseCode)} cannot be null.");
                }

                var result = await _talExamService.RegisterExamAsync(eventId.Value, _examination.ExaminationCode,
                    _examination.CourseCode, IsPreRegister);

                // Four Done codes count as success, including the pre-booked variants for students
                // who are not registered or lack prerequisites.
                if (result.ExaminationRegisterResultCode is ExaminationRegisterResultCode.DoneBookedStudent
                    or ExaminationRegisterResultCode.DonePreBookedStudent or ExaminationRegisterResultCode.DonePreBookedNotRegisteredStudent or ExaminationRegisterResultCode.DonePreBookedMissingPrerequisitesStudent)
                {
                    // Compares with false so that a null (unknown) registration status does not
                    // show the message.
                    ShowNotRegisteredMessage = result.IsStudentRegisteredToCourse == false;
                    WeakReferenceMessenger.Default.Send(new ExaminationUserDidRegisterOrUnregister());

                    try
                    {
                        await _doneCallback();
                    }
                    catch
                    {
                    }

                    // Replaces the card with the booked exam returned by the service, passing no
                    // selected start.
                    ExaminationCard = _examinationViewModelsMapper.MapCard(result.BookedExam!, null, true);
                    ReportUtil.ReportEvent("Examinations-Register",GetEventProperties(result.ExaminationRegisterResultCode));
                    // Changed last, so the Success size sees the ShowNotRegisteredMessage value
                    // set above.
                    await State.ChangeAsync(States.Success);
                    return;
                }

                // This code and RegisterFailedExaminationMarked set the same title and message.
                // Both return before the error event below, so they are not reported as
                // Examinations-Register-Error.
                if (result.ExaminationRegisterResultCode is ExaminationRegisterResultCode.DoesNotExist)
                {
                    ErrorTitle = I18N.Translate("Exams_Register_ErrorMessageStandardTitle");
                    ErrorMessage = I18N.Translate("Exams_Register_ErrorStudentMissingPrerequisitesUseLisam");
                    await State.ChangeAsync(States.Error);
                    return;
                }

                if (result.ExaminationRegisterResultCode is ExaminationRegisterResultCode.RegisterFailedExaminationMarked)
                {
                    ErrorTitle = I18N.Translate("Exams_Register_ErrorMessageStandardTitle");
                    ErrorMessage = I18N.Translate("Exams_Register_ErrorStudentMissingPrerequisitesUseLisam");
                    await State.ChangeAsync(States.Error);
                    return;
                }

                ErrorTitle = I18N.Translate("Exams_Register_ErrorMessageStandardTitle");

                // Set for codes that mean the examination's shown data may be out of date. The
                // invalidation message is sent only after the Error state is reached.
                var invalidateCurrentExaminationDetailData = false;
                
                ReportUtil.ReportEvent("Examinations-Register-Error",GetEventProperties(result.ExaminationRegisterResultCode));

                switch (result.ExaminationRegisterResultCode)
                {
                    case ExaminationRegisterResultCode.ErrorExaminationIsCancelled:
                        invalidateCurrentExaminationDetailData = true;
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorExamIsCancelled");
                        break;
                    // The cancelled, too-early and too-late codes all invalidate the detail data;
                    // only the too-late message formats in the course and examination codes.
                    case ExaminationRegisterResultCode.ErrorExaminationIsToEarlyForBooking:
                        invalidateCurrentExaminationDetailData = true;
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorTooEarlyForBooking");
                        break;
                    case ExaminationRegisterResultCode.ErrorExaminationIsToLateForBooking:
                        invalidateCurrentExaminationDetailData = true;
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorTooLateForBookingFormat",
                            s => string.Format(s, _examination.CourseCode, _examination.ExaminationCode));
                        break;
                    case ExaminationRegisterResultCode.ErrorAlreadyBookedWithOtherCodes:
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorAlreadyBookedWithOtherCodes");
                        break;
                    // Starts with the plain message. If any limiting exam exists, it is replaced
                    // by a formatted one that uses only the first limiting exam and the first item
                    // of each examination.
                    case ExaminationRegisterResultCode.ErrorBookedLimited:
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorOnlyOneAllowed");

                        if (result.LimitingExams.Any())
                        {
                            var limitingExam = result.LimitingExams.First();
                            ErrorMessage = I18N.Translate("Exams_Register_ErrorOnlyOneAllowedShowLimitingExams",
                                s => string.Format(s, _examination.CourseCode, _examination.ExaminationCode,
                                    DateTimeMapper.Map(_examination.Items.First().ExamDate),
                                    _examination.Items.First().ExamStartTime, _examination.Items.First().ExamEndTime,
                                    _examination.Items.First().LocationCity, limitingExam.CourseCode,
                                    limitingExam.ExaminationCode,
                                    DateTimeMapper.Map(limitingExam.Items.First().ExamDate),
                                    limitingExam.Items.First().ExamStartTime, limitingExam.Items.First().ExamEndTime,
                                    limitingExam.Items.First().LocationCity));
                        }

                        break;
                    // Both codes share one branch. The message depends on whether the service
                    // returned other exam suggestions.
                    case ExaminationRegisterResultCode.ErrorBookedMaxPlats:
                    case ExaminationRegisterResultCode.ConfirmPreBookedStudent:
                        invalidateCurrentExaminationDetailData = true;
                        if (result.OtherExamSuggestions.Any())
                        {
                            ErrorMessage =
                                I18N.Translate("Exams_Register_ErrorExamIsFullButThereAreOtherStartTimes");
                        }
                        else
                        {
                            ErrorMessage = I18N.Translate("Exams_Register_ErrorExamIsFull");
                        }

                        break;
                    // The plain error code and its pre-book confirmation variant show the same
                    // formatted message; the same holds for the prerequisites pair below.
                    case ExaminationRegisterResultCode.ErrorNotRegisteredStudent:
                    case ExaminationRegisterResultCode.ConfirmPreBookNotRegisteredStudent:
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorStudentNotRegisteredFormat",
                            s => string.Format(s, _examination.CourseCode, _examination.ExaminationCode));
                        break;
                    case ExaminationRegisterResultCode.ErrorMissingPrerequisitesStudent:
                    case ExaminationRegisterResultCode.ConfirmPreBookMissingPrerequisitesStudent:
                        ErrorMessage =
                            I18N.Translate(
                                "Exams_Register_ErrorStudentMissingPrerequisitesFormat",
                                s => string.Format(s, _examination.CourseCode, _examination.ExaminationCode));
                        break;
                    case ExaminationRegisterResultCode.ErrorContactAdministration:
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorContactAdministration");
                        break;
                    case ExaminationRegisterResultCode.ErrorTooOldVersionUpdatePrirobex:
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorUpdatePrirobex");
                        break;
                    // Any code not listed above, including a null code, gets the unknown-error
                    // text and invalidates the detail data.
                    default:
                        ErrorMessage = I18N.Translate("Exams_Register_ErrorUnknownError");
                        invalidateCurrentExaminationDetailData = true;
                        break;
                }

                await State.ChangeAsync(States.Error);

                if (invalidateCurrentExaminationDetailData)
                {
                    // Carries the event id that was actually tried, so the receiver knows which
                    // occurrence to reload.
                    WeakReferenceMessenger.Default.Send(new ExaminationDetailInvalidateDataAfterRegisterError(
                        eventId.Value));
                }
            }
            catch (Exception e)
            {
                // Diagnostics leave out the result code because the failure may come before any
                // result exists.
                ReportUtil.ReportException(e, GetDiagnosticsProperties());
                await State.ChangeAsync(States.Error);
            }
        }

        /// <summary>
        /// Several localities return the chosen location's EventId, and a missing selection throws.
        /// Several starts always throw. Otherwise the first item's EventId is returned, which may
        /// be null; RegisterAsync then throws on it.
        /// </summary>
        private int? GetEventId()
        {
            if (ExaminationCard.HasMultipleLocalities)
            {
                return (SelectedLocation ?? throw new InvalidOperationException(
                    $"{nameof(SelectedLocation)} cannot be null when {ExaminationCard.HasMultipleLocalities} is true.")).EventId;
            }

            if (ExaminationCard.HasMultipleStarts)
            {
                throw new InvalidOperationException("HasMultipleStarts in register flow should never be true.");
            }

            return ExaminationCard.FirstItem.EventId;
        }

        [RelayCommand]
        private void Close()
        {
            // Closes the sheet with no result object.
            Close(null);
        }

        [RelayCommand]
        private void CloseAndOpenSpecialNeedsModal()
        {
            // Closes with a result that asks the caller to open the special-needs modal.
            Close(new ExaminationRegisterContentViewResult { OpenSpecialNeedsModal = true });
        }

        /// <summary>
        /// Initial is Full when the user must choose a location or is pre-registering, and Medium
        /// otherwise. Success is Full only when the not-registered message is shown. Error and
        /// unknown states are Large.
        /// </summary>
        private void SetPropertiesBasedOnState(string state)
        {
            BottomSheetSize = state switch
            {
                States.Initial => ExaminationCard.HasMultipleLocalities || IsPreRegister
                    ? BottomSheetSizeConstants.Full : BottomSheetSizeConstants.Medium,
                States.Loading => BottomSheetSizeConstants.Medium,
                States.Error => BottomSheetSizeConstants.Large,
                States.Success => ShowNotRegisteredMessage ? BottomSheetSizeConstants.Full : BottomSheetSizeConstants.Large,
                _ => BottomSheetSizeConstants.Large
            };

            // Dismissal is blocked only while Loading.
            CanBeDismissed = state != States.Loading;
        }

        /// <summary>
        /// EventIds are rendered in brackets, for example [101,102], and a null examination gives
        /// []. A null result code is logged as "-".
        /// </summary>
        private Dictionary<string, string> GetEventProperties(ExaminationRegisterResultCode? resultCode)
        {
            const string key = "Examinations";
            return ReportUtil.CreateProperties(key, ("EventId", "[" + string.Join(",", _examination?.EventIds ?? Array.Empty<int>()) + "]"),
                ("CourseCode", _examination?.CourseCode),
                ("TestCode", _examination?.ExaminationCode),
                ("ExaminationRegisterResultCode", resultCode?.ToString() ?? "-"),
                ("IsPreRegister", IsPreRegister));
        }

        /// <summary>
        /// Same properties as GetEventProperties, without the result code.
        /// </summary>
        private Dictionary<string, string> GetDiagnosticsProperties()
        {
            return ReportUtil.CreateProperties("Examinations", ("EventId", "[" + string.Join(",", _examination?.EventIds ?? Array.Empty<int>()) + "]"),
                ("CourseCode", _examination?.CourseCode),
                ("TestCode", _examination?.ExaminationCode),
                ("IsPreRegister", IsPreRegister));
        }

        /// <summary>
        /// Used only as a holder for the string names of the states passed to the state container.
        /// </summary>
        public struct States
        {
            public const string Initial = "Initial";
            public const string Loading = "Loading";
            public const string Success = "Success";
            public const string Error = "Error";
        }

        /// <summary>
        /// Generated hook for SelectedLocation changes. It finds the matching occurrence by
        /// EventId. When value is null, the comparison is against null and can match an item whose
        /// EventId is null.
        /// </summary>
        partial void OnSelectedLocationChanged(ExaminationLocationRadioValue? value)
        {
            var examinationOccurrence =
                _examination.Items.FirstOrDefault(x => x.EventId == value?.EventId);

            if (examinationOccurrence is not null)
            {
                // Choosing a fully booked occurrence turns the flow into pre-registration, which
                // changes ShowSuccessText and the flag sent to the service.
                IsPreRegister = examinationOccurrence.IsFullyBooked;
                // Writes through the backing field to change a property on the existing card
                // object; ExaminationCard itself is not reassigned.
                _examinationCard.ShowFullyBookedLabel = examinationOccurrence.IsFullyBooked;
            }
        }
    }
}
