/*
 * Turns saved schedule criteria into the backend's SBCriterionDTO form, where each criterion pairs
 * course events with student groups. A course criterion holds one course and any number of groups
 * and is marked with IsGroupFirst false. A group criterion holds one group and any number of
 * courses and is marked true.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using System.Linq;

namespace Prirobex.Business.Mappers
{
    public static class ScheduleCriteriaMapper
    {
        /// <summary>
        /// Every entry of SaveCriterion is mapped with MapCourseCriterion, keeping the list's
        /// order.
        /// </summary>
        public static SBCriteriaDTO MapCourseCriteria(SaveCourseCriteria criteria)
        {
            return new SBCriteriaDTO
            {
                Criteria = criteria.SaveCriterion.Select(MapCourseCriterion).ToList()
            };
        }

        /// <summary>
        /// Empty GroupExtIds give one course event with an empty student group list, not null.
        /// </summary>
        public static SBCriterionDTO MapCourseCriterion(SaveCourseCriterion criterion)
        {
            return new SBCriterionDTO
            {
                IsGroupFirst = false,
                CriterionCourseEvents = new List<SBCriterionCourseEventDTO> {
                    new SBCriterionCourseEventDTO
                    {
                        ExtId = criterion.CourseExtId
                    }
                },
                CriterionStudentGroups = criterion.GroupExtIds.Select(groupExtId => new SBCriterionStudentGroupDTO
                {
                    ExtId = groupExtId
                }).ToList()
            };
        }

        /// <summary>
        /// Empty CourseExtIds likewise give one student group with an empty course event list.
        /// </summary>
        public static SBCriterionDTO MapGroupCriterion(SaveGroupCriterion criterion)
        {
            return new SBCriterionDTO
            {
                IsGroupFirst = true,
                CriterionStudentGroups = new List<SBCriterionStudentGroupDTO> 
                { 
                    new SBCriterionStudentGroupDTO
                    {
                        ExtId = criterion.GroupExtId
                    } 
                },
                CriterionCourseEvents = criterion.CourseExtIds.Select(courseExtId => new SBCriterionCourseEventDTO
                {
                    ExtId = courseExtId
                }).ToList()
            };
        }
    }
}
