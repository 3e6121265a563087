using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Presentation.Models;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Signs the user out from a bottom sheet: ends the session, clears the local data and tells the
/// view models listening for UserDidLogoutMessage. Started at once from the settings page, or by
/// the user's Continue when the backend has already ended the session.
/// </summary>
public partial class LogoutBottomSheetViewModel : BottomSheetViewModelBase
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

	private readonly AuthenticationService _authenticationService;
	private readonly UserSessionService _userSessionService;

	/// <summary>
	/// True when the backend ended the session; the sheet then waits for the user's Continue.
	/// </summary>
	public bool FromBackend { get; }

	public StateContainerViewModel State { get; }

	public LogoutBottomSheetViewModel
	(
		BottomSheetSizeConstants bottomSheetSizeConstants,
		bool fromBackend,
		AuthenticationService authenticationService,
		UserSessionService userSessionService
	) : base(bottomSheetSizeConstants)
	{
		FromBackend = fromBackend;
		_authenticationService = authenticationService;
		_userSessionService = userSessionService;

		// The sheet shows only its own content, not the base cancel and save buttons.
		ShowCancelButton = false;
		ShowSaveButton = false;

		State = new StateContainerViewModel(States.Initial, States.Loading, SetPropertiesBasedOnState);
	}

	[RelayCommand]
	private async Task Logout()
	{
		// Entering Loading first makes the sheet non-dismissable while the logout runs.
		await State.ChangeAsync(States.Loading);

		try
		{
			await _userSessionService.LogoutAndCleanupAsync();

			WeakReferenceMessenger.Default.Send(new UserDidLogoutMessage());
			ReportUtil.ReportEvent("Auth-Logout", GetDiagnosticsProperties());

			await State.ChangeAsync(States.Success);
		}
		catch (Exception ex)
		{
			ReportUtil.ReportException(ex, GetDiagnosticsProperties(), Severity.Error);
			await State.ChangeAsync(States.Error);
			return;
		}

		// The logout queued the user token for revocation. Revoking it now is best effort: what is
		// left stays queued for a later attempt.
		try
		{
			await _authenticationService.TryRevokePendingTokensAsync();
		}
		catch (Exception)
		{
			// Already reported by the service.
		}

		Close();
	}

	private void SetPropertiesBasedOnState(string state)
	{
		// The user cannot dismiss the sheet while the logout is in flight.
		CanBeDismissed = state != States.Loading;
	}

	private Dictionary<string, string> GetDiagnosticsProperties() => ReportUtil.CreateProperties
	(
		nameof(Logout),
		(nameof(FromBackend), FromBackend)
	);
}
