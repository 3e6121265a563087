/*
 * Testing hooks: debug menu visibility, overridable date and time, and the active test identity.
 */
namespace Prirobex.Mock;

public interface ITestingService
{
    bool ShowDebugMenus { get; }
    string? OverrideDateString { get; }
    DateTime? OverrideDateTimeNow { get; }
    DateTime? OverrideDate { get; set; }
    TimeSpan? OverrideTime { get; set; }
    TestIdentity TestIdentity { get; set; }
}
