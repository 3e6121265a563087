/*
 * Result of saving special needs, holding only its result code.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class ExaminationSaveSpecialNeedsResult
{
    public ExaminationSaveSpecialNeedsResultCode ResultCode { get; set; }
}
