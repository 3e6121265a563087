using Prirobex.Commons;

namespace Prirobex.Mock;

/// <summary>
/// A clock whose date and time can be moved for testing. With nothing set it runs as the system
/// clock; a mocked date takes the mocked time of day, or else the real one.
/// </summary>
public class MockClock : IClock
{
    public static MockClock? Current { get; set; }

    public DateOnly? MockToday { get; set; }

    public DateTime? MockNow { get; set; }

    public DateTime Now => MockToday?.ToDateTime(TimeOnly.FromDateTime(MockNow ?? DateTime.Now)) ?? MockNow ?? DateTime.Now;

    public DateTime UtcNow => MockNow == null && MockToday == null ? DateTime.UtcNow : Now.ToUniversalTime();

    public DateTime Today => Now.Date;
}
