using Prirobex.Commons;

namespace Prirobex.Mock;

/// <summary>
/// A clock whose date and time can be moved for testing. With nothing set it runs as the system
/// clock; a mocked date keeps the real time of day, a mocked time wins over both.
/// </summary>
public class MockClock : IClock
{
    public static MockClock? Current { get; set; }

    public DateOnly? MockToday { get; set; }

    public DateTime? MockNow { get; set; }

    public DateTime Now => MockNow ?? MockToday?.ToDateTime(TimeOnly.FromDateTime(DateTime.Now)) ?? DateTime.Now;

    public DateTime UtcNow => MockNow == null && MockToday == null ? DateTime.UtcNow : Now.ToUniversalTime();

    public DateTime Today => Now.Date;
}
