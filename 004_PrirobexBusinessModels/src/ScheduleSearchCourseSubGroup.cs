/*
 * A subgroup in course search results; it adds nothing to the base.
 */
namespace Prirobex.Business.Models;

public class ScheduleSearchCourseSubGroup : ScheduleSearchCourseGroupBase
{
}
