/*
 * One group to save, identified by a required external id, with the linked course ids.
 */
namespace Prirobex.Business.Models;

public class SaveGroupCriterion
{
    public required string GroupExtId { get; set; }
    public List<string> CourseExtIds { get; set; } = new List<string>();
}
