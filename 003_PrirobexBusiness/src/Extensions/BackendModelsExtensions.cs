/*
 * Splits backend criterion DTOs into group criteria and course criteria using their nullable
 * IsGroupFirst flag, and can also drop criteria linked to given external ids. The public methods
 * return materialized lists. The private body methods return lazy queries, which the public
 * methods extend. A criterion whose IsGroupFirst is null ends up in neither set.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirobex.Business.Extensions
{
    public static class BackendModelsExtensions
    {
        public static List<SBCriterionDTO> GetGroupCriteria(this IEnumerable<SBCriterionDTO> criteria)
        {
            return criteria.GetGroupCriteriaBody().ToList();
        }

        /// <summary>
        /// Wraps the single id in a list so both overloads share one exclusion path.
        /// </summary>
        public static List<SBCriterionDTO> GetGroupCriteriaExcept(this IEnumerable<SBCriterionDTO> criteria, string groupExtId)
        {
            return criteria.GetGroupCriteriaExcept(new List<string> { groupExtId });
        }

        public static List<SBCriterionDTO> GetGroupCriteriaExcept(this IEnumerable<SBCriterionDTO> criteria, IEnumerable<string> groupExtIds)
        {
            // The hash set gives constant-time lookups for each linked group, and duplicate ids
            // collapse. A criterion with no linked groups passes All and is kept.
            var groupExtIdsHashSet = groupExtIds.ToHashSet();

            return criteria
                .GetGroupCriteriaBody()
                .Where(x => x.CriterionStudentGroups.All(y => !groupExtIdsHashSet.Contains(y.ExtId)))
                .ToList();
        }

        public static List<SBCriterionDTO> GetCourseCriteria(this IEnumerable<SBCriterionDTO> criteria)
        {
            return criteria.GetCourseCriteriaBody().ToList();
        }

        public static List<SBCriterionDTO> GetCourseCriteriaExcept(this IEnumerable<SBCriterionDTO> criteria, string courseExtId)
        {
            return criteria.GetCourseCriteriaExcept(new List<string> { courseExtId });
        }

        public static List<SBCriterionDTO> GetCourseCriteriaExcept(this IEnumerable<SBCriterionDTO> criteria, IEnumerable<string> courseExtIds)
        {
            var courseExtIdsHashSet = courseExtIds.ToHashSet();

            return criteria
                .GetCourseCriteriaBody()
                .Where(x => x.CriterionCourseEvents.All(y => !courseExtIdsHashSet.Contains(y.ExtId)))
                .ToList();
        }

        private static IEnumerable<SBCriterionDTO> GetGroupCriteriaBody(this IEnumerable<SBCriterionDTO> criteria)
        {
            return criteria.Where(x => x.IsGroupFirst.GetValueOrDefault());
        }

        private static IEnumerable<SBCriterionDTO> GetCourseCriteriaBody(this IEnumerable<SBCriterionDTO> criteria)
        {
            // Negating null yields null, which GetValueOrDefault turns into false. So only an
            // explicit false counts as a course criterion.
            return criteria.Where(x => (!x.IsGroupFirst).GetValueOrDefault());
        }
    }
}
