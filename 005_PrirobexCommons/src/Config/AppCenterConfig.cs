/*
 * Holds per-platform keys named by ConfigName; both stay null when unset.
 */
namespace Prirobex.Commons.Config;

public class AppCenterConfig
{
    public static readonly string ConfigName = "AppCenter";

    public string? IosAppCenterKey { get; set; }
    public string? AndroidAppCenterKey { get; set; }
}
