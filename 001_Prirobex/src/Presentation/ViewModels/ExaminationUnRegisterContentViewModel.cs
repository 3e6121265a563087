/*
 * Drives a bottom sheet that unregisters the user from a single exam event. The constructor maps
 * the examination to a card and picks a warning that depends on whether registration is still
 * open. It also sets up a state container that starts in Initial. The unregister command moves to
 * Loading, calls the exam service, and on success broadcasts a change message, runs the done
 * callback, reports an analytics event and moves to Success. Any other result code becomes a
 * localized error message and the Error state. Thrown exceptions are reported and also end in
 * Error.
 */
using CommunityToolkit.Maui.Core.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using Prirobex.Util;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Prirobex.Presentation.ViewModels;

public partial class ExaminationUnRegisterContentViewModel : BottomSheetViewModelBase
{
    /// <summary>
    /// The state names are constants so they can serve both as container values and as patterns in
    /// the `switch` expression.
    /// </summary>
    public struct States
    {
        public const string Initial = "Initial";
        public const string Loading = "Loading";
        public const string Success = "Success";
        public const string Error = "Error";
    }

    private readonly TalExamService _talExamService;
    private readonly Func<Task> _doneCallback;
    private readonly Examination _examination;

    public StateContainerViewModel State { get; }
    public ExaminationCardViewModel ExaminationCard { get; }
    public LocalizedString WarningMessage { get; }

    /// <summary>
    /// Notifications fire only when a different instance is assigned; an equal text in a new
    /// instance still notifies.
    /// </summary>
    public LocalizedString ErrorMessage
    {
        get => _errorMessage;
        set
        {
            if (!ReferenceEquals(_errorMessage, value))
            {
                OnPropertyChanging(nameof(ErrorMessage));
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }
    }

    /// <summary>
    /// The exception path never sets this, so it shows the generic text unless an earlier result
    /// code replaced it.
    /// </summary>
    private LocalizedString _errorMessage = I18N.Translate("Common_GenericErrorMessage");

    public ExaminationUnRegisterContentViewModel(
        TalExamService talExamService,
        BottomSheetSizeConstants bottomSheetSizeConstants,
        ExaminationViewModelsMapper examinationViewModelsMapper,
        Func<Task> doneCallback,
        Examination examination,
        int eventId)
        : base(bottomSheetSizeConstants)
    {
        _talExamService = talExamService;
        _doneCallback = doneCallback;
        _examination = examination;

        ShowCancelButton = false;
        ShowSaveButton = false;

        Title = I18N.Translate("Exams_UnRegisterBottomSheet_Title").Text;

        ExaminationCard = examinationViewModelsMapper.MapCard(examination, eventId, true);
        // The open-registration warning embeds the card's already formatted registration end date.
        WarningMessage = ExaminationCard.FirstItem.IsBookable
            ? I18N.Translate(
                "Exams_UnRegisterBottomSheet_WarningOpen",
                s => string.Format(s, ExaminationCard.FirstItem.RegistrationPeriodEndDate))
            : I18N.Translate("Exams_UnRegisterBottomSheet_WarningClosed");

        // `SetPropertiesBasedOnState` is handed to the container so the sheet size and
        // dismissibility can follow the state.
        State = new StateContainerViewModel(States.Initial, States.Loading, SetPropertiesBasedOnState);
    }

    [RelayCommand]
    private async Task UnRegisterAsync()
    {
        // Entering Loading first makes the sheet non-dismissable for the duration of the request.
        await State.ChangeAsync(States.Loading);
        try
        {
            // `GetEventId` throws for multi-location or multi-start cards; the outer catch reports
            // that and shows Error.
            var eventId = GetEventId();
            if (eventId == null)
            {
                throw new InvalidOperationException("eventId cannot be null.");
            }

            var result = await _talExamService.UnRegisterExamAsync((int)eventId);

            if (result.ExaminationUnregisterResultCode == ExaminationUnregisterResultCode.DoneUnbookedStudent)
            {
                // Broadcast before the callback so other listeners refresh even if the callback
                // fails.
                WeakReferenceMessenger.Default.Send(new ExaminationUserDidRegisterOrUnregister());
                // Callback failures are swallowed so a completed unregistration still reaches
                // Success and gets reported.
                try
                {
                    await _doneCallback();
                }
                catch
                {
                    // Do nothing.
                }

                ReportUtil.ReportEvent("Examinations-UnRegister", GetEventProperties());
                await State.ChangeAsync(States.Success);
            }
            else
            {
                // `DoesNotExist` shares the contact-administration text; unlisted codes get the
                // unknown-error text.
                switch (result.ExaminationUnregisterResultCode)
                {
                    case ExaminationUnregisterResultCode.ErrorExaminationIsCancelled:
                        ErrorMessage = I18N.Translate("Exams_UnRegister_ErrorExamIsCancelled");
                        break;
                    case ExaminationUnregisterResultCode.ErrorExaminationIsToLateForUnbooking:
                        ErrorMessage = I18N.Translate("Exams_UnRegister_ErrorTooLateForUnbooking");
                        break;
                    case ExaminationUnregisterResultCode.ErrorContactAdministration:
                    case ExaminationUnregisterResultCode.DoesNotExist:
                        ErrorMessage = I18N.Translate("Exams_UnRegister_ErrorContactAdministration");
                        break;
                    default:
                        ErrorMessage = I18N.Translate("Exams_UnRegister_ErrorUnknown");
                        break;
                }

                await State.ChangeAsync(States.Error);
            }
        }
        catch (Exception e)
        {
            // Exceptions from the event id check, the service or reporting all land here with
            // diagnostics attached.
            ReportUtil.ReportException(e, GetDiagnosticsProperties());
            await State.ChangeAsync(States.Error);
        }
    }

    [RelayCommand]
    private void Close() => Close(null, false);

    private int? GetEventId()
    {
        // The card must hold exactly one location and one start, so that `FirstItem` identifies
        // the event to unregister.
        if (ExaminationCard.HasMultipleLocalities)
        {
            throw new InvalidOperationException("HasMultipleLocalities in unregister flow should never be true.");
        }

        if (ExaminationCard.HasMultipleStarts)
        {
            throw new InvalidOperationException("HasMultipleStarts in register flow should never be true.");
        }

        return ExaminationCard.FirstItem.EventId;
    }

    private void SetPropertiesBasedOnState(string state)
    {
        // Initial and Success use the large sheet; Loading and Error fall through to medium.
        BottomSheetSize = state switch
        {
            States.Initial => BottomSheetSizeConstants.Large,
            States.Success => BottomSheetSizeConstants.Large,
            _ => BottomSheetSizeConstants.Medium
        };

        CanBeDismissed = state != States.Loading;
    }

    /// <summary>
    /// Event ids are written as a bracketed list such as "[12,34]"; a null examination or id array
    /// gives "[]".
    /// </summary>
    private Dictionary<string, string> GetEventProperties() => ReportUtil.CreateProperties(
        "Examinations",
        ("EventId", $"[{string.Join(",", _examination?.EventIds ?? Array.Empty<int>())}]"),
        ("CourseCode", _examination?.CourseCode),
        ("TestCode", _examination?.ExaminationCode));

    private Dictionary<string, string> GetDiagnosticsProperties() => ReportUtil.CreateProperties(
        "Examinations",
        ("EventId", $"[{string.Join(",", _examination?.EventIds ?? Array.Empty<int>())}]"),
        ("CourseCode", _examination?.CourseCode),
        ("TestCode", _examination?.ExaminationCode));
}
