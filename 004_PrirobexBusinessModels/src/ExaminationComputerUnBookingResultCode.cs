/*
 * Outcome codes for cancelling an exam computer request; zero means Ok.
 */
namespace Prirobex.Business.Models;

public enum ExaminationComputerUnBookingResultCode
{
    Ok = 0,
    ErrorBookedNotAllowed = 1,
    InternalError = 2
}
