/*
 * Holds one nullable base URL under the section named ConfigName.
 */
namespace Prirobex.Commons.Config;

public class BackendApiConfig
{
    public static readonly string ConfigName = "BackendApi";

    public string? BaseUrl { get; set; }
}
