/*
 * One course to save, identified by a required external id, with the chosen group ids.
 */
namespace Prirobex.Business.Models;

public class SaveCourseCriterion
{
    public required string CourseExtId { get; set; }
    public List<string> GroupExtIds { get; set; } = new List<string>();
}
