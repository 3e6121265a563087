namespace Prirobex.Mock;

/// <summary>
/// The testing service of a normal run: no debug menus and no overrides; overrides set on it are
/// not taken.
/// </summary>
public class NoTestingService : ITestingService
{
    public bool ShowDebugMenus => false;

    public string? OverrideDateString => null;

    public DateTime? OverrideDateTimeNow => null;

    public DateTime? OverrideDate
    {
        get => null;
        set { }
    }

    public TimeSpan? OverrideTime
    {
        get => null;
        set { }
    }

    public TestIdentity TestIdentity
    {
        get => null!;
        set { }
    }
}
