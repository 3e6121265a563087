/*
 * Outcome codes for an exam computer booking; zero means Ok.
 */
namespace Prirobex.Business.Models;

public enum ExaminationComputerBookingResultCode
{
    Ok = 0,
    ErrorBookedNotAllowed = 1,
    ErrorNoComputerAvailable = 2,
    ErrorContactExaminationService = 3,
    InternalError = 4
}
