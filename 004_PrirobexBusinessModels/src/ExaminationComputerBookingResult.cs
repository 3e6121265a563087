/*
 * Result of requesting an exam computer, holding only the outcome code.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationComputerBookingResult
{
    public ExaminationComputerBookingResultCode ExaminationComputerBookingResultCode { get; set; }
}
