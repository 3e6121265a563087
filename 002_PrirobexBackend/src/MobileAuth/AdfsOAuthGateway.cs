using System.Net.Http;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using Prirobex.Commons.Config;
using Prirobex.MobileAuth.Models;

namespace Prirobex.MobileAuth;

/// <summary>
/// OAuth client of ADFS at <see cref="AdfsConfig.Hostname"/>: exchanges the authorization code the
/// sign-in page redirected with for an ADFS access token.
/// </summary>
public class AdfsOAuthGateway
{
    private static readonly HttpClient HttpClient = new();

    private IOptions<AdfsConfig> AdfsConfigOptions { get; }

    public AdfsOAuthGateway(IOptions<AdfsConfig> adfsConfigOptions)
    {
        AdfsConfigOptions = adfsConfigOptions;
    }

    /// <summary>
    /// A code ADFS refuses gives a logged-out result.
    /// </summary>
    public async Task<AdfsTokenResult> GetAdfsAccessTokenAsync(string adfsAuthCode, CancellationToken cancellationToken = default)
    {
        var config = AdfsConfigOptions.Value;
        var form = new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code",
            ["client_id"] = config.ClientId ?? "",
            ["redirect_uri"] = config.RedirectUrl ?? "",
            ["code"] = adfsAuthCode,
        });
        using var response = await HttpClient.PostAsync($"{config.Hostname?.TrimEnd('/')}/adfs/oauth2/token", form, cancellationToken);
        if (!response.IsSuccessStatusCode)
        {
            return new AdfsTokenResult { LoggedIn = false };
        }
        var accessToken = (string?)JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["access_token"];
        return new AdfsTokenResult { LoggedIn = !string.IsNullOrEmpty(accessToken), AccessToken = accessToken };
    }
}
