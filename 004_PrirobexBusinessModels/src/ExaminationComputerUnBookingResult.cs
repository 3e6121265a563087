/*
 * Result of cancelling an exam computer request, holding only the outcome code.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationComputerUnBookingResult
{
    public ExaminationComputerUnBookingResultCode ExaminationComputerUnBookingResultCode { get; set; }
}
