using System.Net;
using System.Net.Http;
using System.Text;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Prirobex.Commons.Config;
using Prirobex.MobileAuth.Models;

namespace Prirobex.MobileAuth;

/// <summary>
/// Client of the mobile auth service at <see cref="MobileAuthConfig.BaseUrl"/>: turns an ADFS
/// access token into a long-lived user token, a user token into a short-lived backend logon token,
/// and revokes user tokens.
/// </summary>
public class MobileAuthGateway
{
    private static readonly HttpClient HttpClient = new();

    private IOptions<MobileAuthConfig> MobileAuthConfigOptions { get; }
    private IMobileAuthGatewayFailureHandler FailureHandler { get; }

    public MobileAuthGateway(IOptions<MobileAuthConfig> mobileAuthConfigOptions, IMobileAuthGatewayFailureHandler failureHandler)
    {
        MobileAuthConfigOptions = mobileAuthConfigOptions;
        FailureHandler = failureHandler;
    }

    /// <summary>
    /// A refused user token (401/403) tells the failure handler and gives a logged-out result;
    /// any other failure throws.
    /// </summary>
    public async Task<TokenResult> GetLogonTokenAsync(string userToken, CancellationToken cancellationToken = default)
    {
        using var response = await PostAsync("logontoken", new { userToken }, cancellationToken);
        if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
        {
            FailureHandler.OnGetLogonTokenFailed();
            return new TokenResult { LoggedIn = false };
        }
        response.EnsureSuccessStatusCode();
        var result = JsonConvert.DeserializeObject<TokenResult>(await response.Content.ReadAsStringAsync(cancellationToken))!;
        result.LoggedIn = !string.IsNullOrEmpty(result.LogonToken);
        return result;
    }

    /// <summary>
    /// A refusal (403) comes back as a result with Forbidden set; any other failure throws.
    /// </summary>
    public async Task<AuthorizeResult> AuthorizeAsync(string adfsAccessToken, CancellationToken cancellationToken = default)
    {
        using var response = await PostAsync("authorize", new { adfsAccessToken }, cancellationToken);
        if (response.StatusCode != HttpStatusCode.Forbidden)
        {
            response.EnsureSuccessStatusCode();
        }
        return JsonConvert.DeserializeObject<AuthorizeResult>(await response.Content.ReadAsStringAsync(cancellationToken)) ?? new AuthorizeResult { Forbidden = true };
    }

    public async Task RevokeAsync(string userToken, CancellationToken cancellationToken = default)
    {
        using var response = await PostAsync("revoke", new { userToken }, cancellationToken);
        response.EnsureSuccessStatusCode();
    }

    private Task<HttpResponseMessage> PostAsync(string path, object body, CancellationToken cancellationToken)
    {
        var baseUrl = MobileAuthConfigOptions.Value.BaseUrl ?? throw new InvalidOperationException($"{MobileAuthConfig.ConfigName}:BaseUrl is not set");
        var url = new Uri(new Uri(baseUrl.EndsWith('/') ? baseUrl : baseUrl + "/"), path);
        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        return HttpClient.PostAsync(url, content, cancellationToken);
    }
}
