/*
 * Abstract base; platform subclasses check location permission and report the result through the
 * completion callback.
 */
using Prirobex.Commons;
using Prirobex.Commons.Models;

namespace Prirobex.Business;

public abstract class LocationServiceBase : ILocationService
{
    /// <summary>
    /// The prompt callback is handed an action, which it is expected to run to continue the check.
    /// </summary>
    public abstract void CheckLocationPermission(Action<CheckLocationPermissionResult> completion, Action<Action> showLocationUsageExplanationPrompt);
}
