using Newtonsoft.Json;

namespace Prirobex.MobileAuth.Models;

/// <summary>
/// Answer of the mobile auth service to an ADFS access token: the long-lived user token, or
/// Forbidden with a reason in Swedish and English.
/// </summary>
public class AuthorizeResult
{
    [JsonProperty("userToken")]
    public string? UserToken { get; set; }

    [JsonProperty("forbidden")]
    public bool? Forbidden { get; set; }

    [JsonProperty("errorSv")]
    public string? ErrorSv { get; set; }

    [JsonProperty("errorEn")]
    public string? ErrorEn { get; set; }
}
