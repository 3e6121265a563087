namespace Prirobex.MobileAuth.Models;

/// <summary>
/// Result of the ADFS authorization-code exchange. LoggedIn is false when ADFS refused the code.
/// </summary>
public class AdfsTokenResult
{
    public bool LoggedIn { get; set; }

    public string? AccessToken { get; set; }
}
