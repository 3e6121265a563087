using System;

namespace Prirobex.Commons;

/// <summary>
/// The system clock.
/// </summary>
public class Clock : IClock
{
    public DateTime Now => DateTime.Now;

    public DateTime UtcNow => DateTime.UtcNow;

    public DateTime Today => DateTime.Today;
}
