/*
 * Gives local time, UTC time and today's date behind an interface.
 */
using System;

namespace Prirobex.Commons;

public interface IClock
{
    public DateTime Now { get; }

    public DateTime UtcNow { get; }

    public DateTime Today { get; }
}
