/*
 * A special need option with child options; the child type has no children of its own.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationSpecialNeed : ExaminationSpecialNeedBase
{
    public List<ExaminationSpecialNeedChild> Children { get; set; } = new List<ExaminationSpecialNeedChild>();
}
