using Newtonsoft.Json;

namespace Prirobex.MobileAuth.Models;

/// <summary>
/// Result of exchanging a user token for a backend logon token. LoggedIn is false when the user
/// token was refused or is missing; LogonToken is then null.
/// </summary>
public class TokenResult
{
    [JsonProperty("loggedIn")]
    public bool LoggedIn { get; set; }

    [JsonProperty("logonToken")]
    public string? LogonToken { get; set; }
}
