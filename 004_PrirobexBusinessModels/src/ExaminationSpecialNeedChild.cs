/*
 * A child special need option; it adds nothing to the base.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationSpecialNeedChild : ExaminationSpecialNeedBase
{
}
