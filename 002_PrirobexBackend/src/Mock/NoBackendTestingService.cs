/*
 * Implements IBackendTestingService with both override properties, OverrideDateString and
 * OverrideLin, always returning null.
 */
using Prirobex.Commons;
using Microsoft.Extensions.Logging;

namespace Prirobex.Backend.Mock;

public class NoBackendTestingService : IBackendTestingService
{
    public string? OverrideDateString => null;

    public string? OverrideLin => null;
}
