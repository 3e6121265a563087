/*
 * Drives a bottom sheet that books a computer for an examination event through TalExamService, or
 * releases it in any other mode. The constructor picks the texts by mode. The commands
 * BookComputerAsync and UnbookComputerAsync each move State to Loading, call the service, and end
 * in Success or Error. On success they broadcast ExaminationUserDidBookOrUnbookComputer, run the
 * caller's done callback and report an event. On failure they fill ErrorTitle and ErrorMessage
 * before switching to Error. SetPropertiesBasedOnState turns a state name into sheet size, footer
 * visibility and whether the sheet can be dismissed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Models;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

public partial class ExaminationBookComputerContentViewModel : BottomSheetViewModelBase
{
    private readonly TalExamService _talExamService;
    /// <summary>
    /// Awaited after a successful booking or unbooking, and any exception it throws is swallowed.
    /// </summary>
    private readonly Func<Task> _doneCallback;
    private readonly Examination _examination;
    /// <summary>
    /// The single event id sent to the service, whereas reports list every id in
    /// _examination.EventIds.
    /// </summary>
    private readonly int _eventId;
    
    /// <summary>
    /// These are string constants, so they can serve both as state names for State and as patterns
    /// in the switch of SetPropertiesBasedOnState.
    /// </summary>
    public struct States
    {
        public const string Initial = "Initial";
        public const string Loading = "Loading";
        public const string Success = "Success";
        public const string Error = "Error";
    }
    
    public StateContainerViewModel State { get; }
    
    [ObservableProperty]
    private bool _showNotRegisteredMessage;
    
    public LocalizedString Body { get; }
    public LocalizedString BodySuccessHeading { get; }
    public LocalizedString BodySuccessText { get; }
    public LocalizedString LoadingText { get; }
    
    public ExaminationBookComputerMode BookingMode { get; }

    /// <summary>
    /// Besides raising change events, the setter keeps ShowErrorTitle true exactly when the new
    /// title has non-empty text, and an equal value returns early without touching it.
    /// </summary>
    public LocalizedString ErrorTitle
    {
        get => _errorTitle;
        set
        {
            if (_errorTitle == value) return;
            OnPropertyChanging();
            _errorTitle = value;
            OnPropertyChanged();
            
            ShowErrorTitle = !string.IsNullOrEmpty(_errorTitle.Text);
        }
    }

    public LocalizedString ErrorMessage
    {
        get => _errorMessage;
        set
        {
            if (_errorMessage == value) return;
            OnPropertyChanging();
            _errorMessage = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// These defaults are shown if Error is reached without a result code, such as after an
    /// exception on the first attempt.
    /// </summary>
    private LocalizedString _errorMessage = I18N.Translate("Common_GenericErrorMessage");
    private LocalizedString _errorTitle = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorMessageStandardTitle");

    /// <summary>
    /// Starts true because the default _errorTitle is assigned by a field initializer, which
    /// bypasses the ErrorTitle setter that would otherwise compute this flag.
    /// </summary>
    [ObservableProperty]
    private bool _showErrorTitle = true;

    public ExaminationBookComputerContentViewModel(
        TalExamService talExamService,
        BottomSheetSizeConstants bottomSheetSizeConstants,
        Func<Task> doneCallback,
        Examination examination,
        int eventId,
        ExaminationBookComputerMode bookingMode) : base(bottomSheetSizeConstants)
    {
        _talExamService = talExamService;
        _doneCallback = doneCallback;
        _examination = examination;
        _eventId = eventId;
        BookingMode = bookingMode;
        
        // Hides the base sheet's cancel and save buttons in every mode.
        ShowCancelButton = false;
        ShowSaveButton = false;

        // Only Book gets the booking texts, and every other mode gets the unbooking ones. Title
        // keeps the resolved Text string, while the other fields keep the LocalizedString itself.
        if (bookingMode == ExaminationBookComputerMode.Book)
        {
            Title = I18N.Translate("Exams_Detail_RequestComputerCard_BottomSheetTitle").Text;
            Body = I18N.Translate("Exams_Detail_RequestComputerCard_BottomSheetText");
            BodySuccessHeading = I18N.Translate("Exams_Detail_RequestComputerCard_SuccessHeading");
            // Formatted with course code, then examination code, and a null code becomes an empty
            // string.
            BodySuccessText = I18N.Translate("Exams_Detail_RequestComputerCard_SuccessText",
                s => string.Format(s, examination.CourseCode ?? "", examination.ExaminationCode ?? ""));
            LoadingText = I18N.Translate("Exams_Detail_RequestComputerCard_Loading");
        }
        else
        {
            Title = I18N.Translate("Exams_Detail_UnRequestComputerCard_BottomSheetTitle").Text;
            Body = I18N.Translate("Exams_Detail_UnRequestComputerCard_BottomSheetText");
            BodySuccessHeading = I18N.Translate("Exams_Detail_UnRequestComputerCard_SuccessHeading");
            BodySuccessText = I18N.Translate("Exams_Detail_UnRequestComputerCard_SuccessText");
            LoadingText = I18N.Translate("Exams_Detail_UnRequestComputerCard_Loading");
        }
        
        // SetPropertiesBasedOnState is handed to the container as the callback that maps a state
        // name to sheet properties.
        State = new StateContainerViewModel(States.Initial, States.Loading, SetPropertiesBasedOnState);
    }
    
    [RelayCommand]
    private async Task BookComputerAsync()
    {
        // Loading is entered before the service call, and in that state SetPropertiesBasedOnState
        // sets CanBeDismissed to false and hides the footer.
        await State.ChangeAsync(States.Loading);

        try
        {
            var result = await _talExamService.BookComputerForExamAsync(_eventId);
            if (result.ExaminationComputerBookingResultCode ==
                ExaminationComputerBookingResultCode.Ok)
            {
                // Sent before the callback and the Success state, so listeners on the default
                // weak-reference messenger hear of the change first.
                IMessengerExtensions.Send(WeakReferenceMessenger.Default, new ExaminationUserDidBookOrUnbookComputer());
                
                // A failing callback is ignored, so a booking the service already accepted still
                // ends in Success.
                try
                {
                    await _doneCallback();
                }
                catch
                {
                    // ignored
                }
                
                ReportUtil.ReportEvent("Examinations-BookComputer",
                    GetEventProperties(result.ExaminationComputerBookingResultCode));
                await State.ChangeAsync(States.Success);
            }
            else
            {
                // Set on every failed result, so the title matches this command even after an
                // earlier failure changed it.
                ErrorTitle = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorMessageStandardTitle");
                ReportUtil.ReportEvent("Examinations-BookComputer-Error",
                    GetEventProperties(result.ExaminationComputerBookingResultCode));

                switch (result.ExaminationComputerBookingResultCode)
                {
                    case ExaminationComputerBookingResultCode.ErrorContactExaminationService:
                        ErrorMessage = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorContactExaminationService");
                        break;
                    case ExaminationComputerBookingResultCode.ErrorNoComputerAvailable:
                        ErrorMessage = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorNoComputerAvailable");
                        break;
                    // A disallowed booking shares the contact-examination-service message.
                    case ExaminationComputerBookingResultCode.ErrorBookedNotAllowed:
                        ErrorMessage = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorContactExaminationService");
                        break;
                    // Any other non-Ok code gets the unknown-error text.
                    default:
                        ErrorMessage = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorUnknownError");
                        break;
                }
                
                await State.ChangeAsync(States.Error);
            }
        }
        catch (Exception e)
        {
            // Catches failures thrown anywhere in the try block. ErrorMessage is not touched here,
            // so it still holds the generic default or the text from an earlier failed result.
            ReportUtil.ReportException(e, GetDiagnosticsProperties());
            await State.ChangeAsync(States.Error);
        }
    }
    
    /// <summary>
    /// Mirrors BookComputerAsync, with the unbooking service call, event names and error title.
    /// </summary>
    [RelayCommand]
    private async Task UnbookComputerAsync()
    {
        await State.ChangeAsync(States.Loading);

        try
        {
            var result = await _talExamService.UnbookComputerForExamAsync(_eventId);
            if (result.ExaminationComputerUnBookingResultCode ==
                ExaminationComputerUnBookingResultCode.Ok)
            {
                IMessengerExtensions.Send(WeakReferenceMessenger.Default, new ExaminationUserDidBookOrUnbookComputer());
                try
                {
                    await _doneCallback();
                }
                catch
                {
                    // ignored
                }

                ReportUtil.ReportEvent("Examinations-UnBookComputer",
                    GetEventProperties(result.ExaminationComputerUnBookingResultCode));
                await State.ChangeAsync(States.Success);
            }
            else
            {
                ErrorTitle = I18N.Translate("Exams_Detail_UnRequestComputerCard_ErrorMessageStandardTitle");
                ReportUtil.ReportEvent("Examinations-UnBookComputer-Error",
                    GetEventProperties(result.ExaminationComputerUnBookingResultCode));

                // Only ErrorBookedNotAllowed gets a specific message, reusing the booking texts,
                // and every other non-Ok code gets the unknown-error text.
                if (result.ExaminationComputerUnBookingResultCode ==
                    ExaminationComputerUnBookingResultCode.ErrorBookedNotAllowed)
                {
                    ErrorMessage = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorContactExaminationService");
                }
                else
                {
                    ErrorMessage = I18N.Translate("Exams_Detail_RequestComputerCard_ErrorUnknownError");
                }

                await State.ChangeAsync(States.Error);
            }
        }
        catch (Exception e)
        {
            ReportUtil.ReportException(e, GetDiagnosticsProperties());
            await State.ChangeAsync(States.Error);
        }
    }
    
    [RelayCommand]
    private void Close()
    {
        // Passes null to the base class's Close overload.
        Close(null);
    }
    
    /// <summary>
    /// Initial and Loading use the medium size, and every other state, known or not, uses the large
    /// one. The footer shows only in Initial, and the sheet can be dismissed in every state except
    /// Loading.
    /// </summary>
    private void SetPropertiesBasedOnState(string state)
    {
        BottomSheetSize = state switch
        {
            States.Initial => BottomSheetSizeConstants.Medium,
            States.Loading => BottomSheetSizeConstants.Medium,
            States.Error => BottomSheetSizeConstants.Large,
            States.Success => BottomSheetSizeConstants.Large,
            _ => BottomSheetSizeConstants.Large
        };
        
        ShowFooter = state == States.Initial;
        CanBeDismissed = state != States.Loading;
    }
    
    /// <summary>
    /// Builds the Examinations report properties: EventIds 12 and 34 become [12,34], a null
    /// examination or id list becomes [], and a null result code becomes a dash.
    /// </summary>
    private Dictionary<string, string> GetEventProperties(ExaminationComputerBookingResultCode? resultCode) => ReportUtil.CreateProperties("Examinations",
        ("EventId", $"[{string.Join(",", _examination?.EventIds ?? Array.Empty<int>())}]"), 
        ("CourseCode", _examination?.CourseCode!),
        ("TestCode", _examination?.ExaminationCode!),
        ("ExaminationComputerBookingResultCode",
            resultCode?.ToString() ?? "-")
    );
    
    /// <summary>
    /// Same as the booking overload, but the last key is named for the unbooking result code.
    /// </summary>
    private Dictionary<string, string> GetEventProperties(ExaminationComputerUnBookingResultCode? resultCode) => ReportUtil.CreateProperties("Examinations",
        ("EventId", $"[{string.Join(",", _examination?.EventIds ?? Array.Empty<int>())}]"), 
        ("CourseCode", _examination?.CourseCode!),
        ("TestCode", _examination?.ExaminationCode!),
        ("ExaminationComputerUnBookingResultCode",
            resultCode?.ToString() ?? "-")
    );

    /// <summary>
    /// The exception path has no result code, so only the examination identifiers are reported.
    /// </summary>
    private Dictionary<string, string> GetDiagnosticsProperties() => ReportUtil.CreateProperties("Examinations",
        ("EventId", $"[{string.Join(",", _examination?.EventIds ?? Array.Empty<int>())}]"), 
        ("CourseCode", _examination?.CourseCode!),
        ("TestCode", _examination?.ExaminationCode!)
    );
}
