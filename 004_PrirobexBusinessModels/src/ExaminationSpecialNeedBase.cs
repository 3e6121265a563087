/*
 * Shared fields of special need options: saved-for-me flag, ids, extra-text and extended-time
 * markers, optional extra text, and Swedish and English labels.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationSpecialNeedBase
{
    public bool SavedForMe { get; set; }
    public int SpecialNeedId { get; set; }
    public int SpecialNeedStudentId { get; set; }
    public bool HasExtraText { get; set; }
    public bool IsExtendedTimeItem { get; set; }
    public string? ExtraText { get; set; }
    public string? SvText { get; set; }
    public string? EnText { get; set; }
}
