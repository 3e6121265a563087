/*
 * Outcome of unregistering from an exam: a result code, plus a client error flag and an optional
 * message.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationUnregisterResult
{
    public ExaminationUnregisterResultCode ExaminationUnregisterResultCode { get; set; }
    public bool IsClientError { get; set; }
    public string? ClientErrorMessage { get; set; }
}
