/*
 * Checks location permission, reporting through completion; the prompt callback is handed an
 * Action.
 */
using Prirobex.Commons.Models;
using System;

namespace Prirobex.Commons;

public interface ILocationService
{
    void CheckLocationPermission(Action<CheckLocationPermissionResult> completion, Action<Action> showLocationUsageExplanationPrompt);
}
