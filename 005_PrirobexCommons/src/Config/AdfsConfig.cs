/*
 * Settings for the "Adfs" configuration section; every value is nullable, so missing keys leave
 * null.
 */
namespace Prirobex.Commons.Config;

public class AdfsConfig
{
    public static readonly string ConfigName = "Adfs";

    public string? Hostname { get; set; }
    public string? Domain { get; set; }
    public string? ClientId { get; set; }
    public string? Resource { get; set; }
    public string? RedirectUrl { get; set; }
}
