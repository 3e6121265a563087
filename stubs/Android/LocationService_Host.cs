// Stand-in for the app's Android location service (LocationService_Android, which MainActivity
// names): the device here has location on and has already granted it to the app, so the check
// completes at once and no explanation is shown.
using Prirobex.Business;
using Prirobex.Commons.Models;

namespace Prirobex.Platforms.Android.Business;

public class LocationService_Host : LocationServiceBase
{
    public override void CheckLocationPermission(Action<CheckLocationPermissionResult> completion, Action<Action> showLocationUsageExplanationPrompt)
    {
        completion(CheckLocationPermissionResult.PermissionWasAlreadyGranted);
    }
}
