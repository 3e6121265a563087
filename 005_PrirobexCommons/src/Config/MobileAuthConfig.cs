/*
 * Holds one nullable base URL under the section named ConfigName.
 */
namespace Prirobex.Commons.Config;

public class MobileAuthConfig
{
    public static readonly string ConfigName = "MobileAuth";

    public string? BaseUrl { get; set; }
}
