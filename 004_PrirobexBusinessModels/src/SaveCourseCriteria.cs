/*
 * A batch of course criteria to save; the list starts empty.
 */
namespace Prirobex.Business.Models;

public class SaveCourseCriteria
{
    public List<SaveCourseCriterion> SaveCriterion { get; set; } = new List<SaveCourseCriterion>();
}
