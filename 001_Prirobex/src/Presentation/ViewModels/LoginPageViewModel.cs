using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Options;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.I18n;
using Prirobex.Presentation.Models;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Drives the sign-in page: the web view opens the ADFS authorize address, and the code ADFS
/// redirects back with is exchanged for the user's tokens. A successful sign-in is announced with
/// UserDidLoginMessage.
/// </summary>
public partial class LoginPageViewModel : ViewModelBase
{
    private readonly AuthenticationService _authenticationService;

    /// <summary>
    /// The ADFS authorization address the web view starts at (OAuth authorization code flow).
    /// </summary>
    public string LoginStartUrl { get; }

    /// <summary>
    /// The address ADFS redirects to with the code or the errors; the web view stops there.
    /// </summary>
    public Uri AdfsRedirectUri { get; }

    /// <summary>
    /// A message the page shows in an alert; the page clears it once shown.
    /// </summary>
    [ObservableProperty]
    private string? _loginFinalizationErrorAlert;

    /// <summary>
    /// True while the code is being exchanged for the tokens.
    /// </summary>
    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private bool _showLoginWebView = true;

    [ObservableProperty]
    private bool _showLoggedInView;

    [ObservableProperty]
    private bool _showLoginErrorView;

    [ObservableProperty]
    private IEnumerable<string> _loginErrors = Array.Empty<string>();

    /// <summary>
    /// The running or last finished exchange of a code; completed before any code arrives.
    /// </summary>
    [ObservableProperty]
    private NotifyTaskCompletion _loginStateTask = new();

    public LoginPageViewModel(IOptions<AdfsConfig> adfsConfigOptions, AuthenticationService authenticationService)
    {
        _authenticationService = authenticationService;

        var adfsConfig = adfsConfigOptions.Value;
        var redirectUrl = adfsConfig.RedirectUrl ?? "";
        AdfsRedirectUri = new Uri(redirectUrl);
        LoginStartUrl = $"{adfsConfig.Hostname?.TrimEnd('/')}/adfs/oauth2/authorize"
                        + "?response_type=code"
                        + $"&client_id={Uri.EscapeDataString(adfsConfig.ClientId ?? "")}"
                        + $"&resource={Uri.EscapeDataString(adfsConfig.Resource ?? "")}"
                        + $"&redirect_uri={Uri.EscapeDataString(redirectUrl)}";
    }

    /// <summary>
    /// Called by the web view with the code of the redirect. The web view is dropped while the code
    /// is exchanged, so no further redirects reach it.
    /// </summary>
    public void RequestAccessToken(string code)
    {
        ShowLoginWebView = false;
        ShowLoginErrorView = false;
        // Failures are reported by the exchange itself.
        LoginStateTask = new NotifyTaskCompletion(() => FinalizeLoginAsync(code), false);
    }

    /// <summary>
    /// Called by the web view when the redirect carries errors instead of a code; each is shown as
    /// "name: value".
    /// </summary>
    public void AddLoginErrors(Dictionary<string, string> errors)
    {
        LoginErrors = LoginErrors.Concat(errors.Select(kvp => $"{kvp.Key}: {kvp.Value}")).ToList();
        ShowLoginWebView = false;
        ShowLoginErrorView = true;
    }

    private async Task FinalizeLoginAsync(string code)
    {
        IsLoading = true;
        try
        {
            var result = await _authenticationService.RequestAdfsAccessTokenAsync(code);
            if (result.Success)
            {
                ShowLoggedInView = true;
                ReportUtil.ReportEvent("Auth-Login");
                WeakReferenceMessenger.Default.Send(new UserDidLoginMessage());
                return;
            }

            ReportUtil.ReportEvent("Auth-Login-Error");
            // The sign-in service may explain the refusal; otherwise the generic message is shown.
            var message = string.IsNullOrEmpty(result.ErrorSv) && string.IsNullOrEmpty(result.ErrorEn)
                ? I18N.Translate("Auth_LoginPage_ErrorFinalizingLogin").Text
                : I18N.Translate(result.ErrorSv ?? "", result.ErrorEn ?? "").Text;
            ShowLoginFinalizationError(message);
        }
        catch (Exception ex)
        {
            ReportUtil.ReportException(ex, ReportUtil.CreateProperties(nameof(RequestAccessToken)), Severity.Error);
            ShowLoginFinalizationError(I18N.Translate("Auth_LoginPage_ErrorFinalizingLogin").Text);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private void ShowLoginFinalizationError(string message)
    {
        LoginErrors = new List<string> { message };
        ShowLoginErrorView = true;
        LoginFinalizationErrorAlert = message;
    }
}
