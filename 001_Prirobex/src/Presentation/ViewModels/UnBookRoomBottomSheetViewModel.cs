using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Presentation.Models;
using Prirobex.Util;
using System.Diagnostics.CodeAnalysis;

namespace Prirobex.Presentation.ViewModels;

public partial class UnBookRoomBottomSheetViewModel : BottomSheetViewModelBase
{
	/// <summary>
	/// State names are compared as strings by the state container, so each value is the constant's
	/// own name.
	/// </summary>
	public struct States
	{
		public const string Initial = nameof(States.Initial);
		public const string Loading = nameof(States.Loading);
		public const string Success = nameof(States.Success);
		public const string Error = nameof(States.Error);
	}

	private readonly RoomBookingService _roomBookingService;
	/// <summary>
	/// Invoked after a successful unbooking so the caller can refresh its booking list immediately.
	/// </summary>
	private readonly Func<Task> _unBookDoneCallback;

	public StudentRoomBookingViewModel StudentBooking { get; set; }
	public StateContainerViewModel State { get; }
	public LocalizedString ErrorMessage
	{
		get => _errorMessage;
		set
		{
			// Only raises change notifications when the message actually differs.
			if (_errorMessage != value)
			{
				OnPropertyChanging(nameof(ErrorMessage));
				_errorMessage = value;
				OnPropertyChanged(nameof(ErrorMessage));
			}
		}
	}
	private LocalizedString _errorMessage = I18N.Translate("Common_GenericErrorMessage"); // A fallback message in case we fail to show a more specific "ErrorMessage" property

	public UnBookRoomBottomSheetViewModel
	(
		BottomSheetSizeConstants bottomSheetSizeConstants,
		RoomBookingService roomBookingService,
		StudentRoomBookingViewModel booking,
		Func<Task> unBookDoneCallback
	) : base(bottomSheetSizeConstants)
	{
		_roomBookingService = roomBookingService;
		StudentBooking = booking;
		_unBookDoneCallback = unBookDoneCallback;

		// The sheet shows only its own unbook action, not the base cancel and save buttons.
		ShowCancelButton = false;
		ShowSaveButton = false;

		// Passing Loading as the loading state lets the container treat that state differently on
		// entry; every change re-runs SetPropertiesBasedOnState.
		State = new StateContainerViewModel
		(
			initialState: States.Initial,
			loadingState: States.Loading,
			onCurrentStateChanged: SetPropertiesBasedOnState
		);
	}

	[RelayCommand]
	private async Task UnBookRoom()
	{
		// Entering Loading first makes the sheet non-dismissable while the request runs.
		await State.ChangeAsync(States.Loading);

		try
		{
			var result = await _roomBookingService.UnBookRoomAsync(StudentBooking.RoomExtId, StudentBooking.BookingId);

			// If 'successful', then invalidate the student's current bookings. This forces the user's bookings list to reload the new state next time it appears.
			if (result is { UnbookRoomResultCode: UnbookRoomResultCode.Success })
			{
				WeakReferenceMessenger.Default.Send(new RoomBookingUserDidBookOrUnbookRoom());
				
				// A failing refresh callback is swallowed so the booking, already removed on the
				// server, is still reported and shown as successful.
				try
				{
					// The callback is invoked to update the list of bookings in the UI right away.
					await _unBookDoneCallback();
				}
				catch { }

				ReportUtil.ReportEvent("RoomBooking-UnBook");

				await State.ChangeAsync(States.Success);
				// Close runs only after the Success state has been applied.
				Close();
			}
			else // Try to show a user-friendly error message if possible
			{
				var invalidateMyBookingsAfterError = false;
				// A null result is reported with the result code "-".
				ReportUtil.ReportEvent("RoomBooking-UnBook-Error", GetDiagnosticsProperties(result?.UnbookRoomResultCode));

				switch (result?.UnbookRoomResultCode)
				{
					// Booking is not found:
					case UnbookRoomResultCode.ErrorBookingNotFound:
						ErrorMessage = I18N.Translate(result.ErrorSv, result.ErrorEn);
						// Only a booking-not-found error suggests the local bookings list is stale,
						// so only that case asks for it to be reloaded.
						invalidateMyBookingsAfterError = true;
						break;

					// Room not found or the booking can't be unbooked by this user:
					case UnbookRoomResultCode.ErrorRoomNotFound:
					case UnbookRoomResultCode.ErrorNotAllowedBookingNotStudentBooking:
					case UnbookRoomResultCode.ErrorNotAllowedBookingDoesNotBelongToUnbooker:
					case UnbookRoomResultCode.ErrorTooLateToUnbook:
						ErrorMessage = I18N.Translate(result.ErrorSv, result.ErrorEn);
						break;

					// Error reported by the service:
					case UnbookRoomResultCode.ErrorTimeEditError:
						ErrorMessage = I18N.Translate(result.ErrorSv, result.ErrorEn);
						break;

					// Other unhandled errors, show generic message:
					default:
						// Reached for a null result or any code not listed above, since the server
						// texts may then be absent.
						ErrorMessage = I18N.Translate("RoomBooking_BookBottomSheet_ErrorUnknown");
						break;
				}

				await State.ChangeAsync(States.Error);

				// The invalidate message is sent after the Error state is shown so the error
				// message appears before the list reloads.
				if (invalidateMyBookingsAfterError)
				{
					WeakReferenceMessenger.Default.Send(new RoomBookingInvalidateMyBookingsAfterError());
				}
			}
		}
		catch (Exception ex)
		{
			// Exceptions from the service or from a state change all end here with the generic
			// message.
			ex.ReportException(GetDiagnosticsProperties(), Severity.Error);
			ErrorMessage = I18N.Translate("Common_GenericErrorMessage");
			await State.ChangeAsync(States.Error);
		}
	}

	/// <summary>
	/// The title appears only in Initial; other states use the larger sheet and an empty title.
	/// </summary>
	private void SetPropertiesBasedOnState(string state)
	{
		Title = state == States.Initial
			? I18N.Translate("RoomBooking_UnBook", s => $"{s} {StudentBooking.RoomName}").Text
			: "";

		BottomSheetSize = state == States.Initial
			? BottomSheetSizeConstants.Small
			: BottomSheetSizeConstants.Medium;

		// The user cannot dismiss the sheet while the request is in flight.
		CanBeDismissed = state != States.Loading;
	}

	/// <summary>
	/// Null-conditional access keeps reporting from throwing if StudentBooking was cleared.
	/// </summary>
	private Dictionary<string, string> GetDiagnosticsProperties(UnbookRoomResultCode? resultCode = null) => ReportUtil.CreateProperties
	(
		nameof(UnBookRoom),
		("RoomExtId", StudentBooking?.RoomExtId),
		("BookingId", StudentBooking?.BookingId),
		("UnbookRoomResultCode", resultCode?.ToString() ?? "-")
	);
}
