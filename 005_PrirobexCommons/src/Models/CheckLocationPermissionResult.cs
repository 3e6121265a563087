/*
 * Outcomes a location permission check hands to its completion callback.
 */
namespace Prirobex.Commons.Models;

public enum CheckLocationPermissionResult
{
    PermissionWasAlreadyGranted,
    LocationDisabledOnPhoneMessage,
    LocationDeniedForApplication,
    UnknownError,
    ExplanationWasShown
}
