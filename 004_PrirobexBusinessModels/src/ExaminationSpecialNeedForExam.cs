/*
 * The special needs available for one exam event. Both flags are computed from Items on every
 * read, and empty Items makes both false.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationSpecialNeedForExam
{
    public required List<ExaminationSpecialNeed> Items { get; set; } = new List<ExaminationSpecialNeed>();
    public int EventId { get; set; }
    public bool HasPossibleSpecialNeeds => Items.Any();
    public bool HasExtendedTimeSaved => Items.Any(x => x.IsExtendedTimeItem && x.SavedForMe);
}
