/*
 * Converts backend API data for course and group search, a user's saved schedule criteria, and
 * schedule events into business models. Search results and criteria go through MapCourse and the
 * MapStudentGroup overloads, which split groups into main groups and subgroups and attach each
 * subgroup to its parent by group id. Saved-state flags come from the ExtIds held in the user's
 * saved criteria. Event mapping walks every nested collection, drops null items and replaces most
 * null strings with empty strings. The only state is the injected config and clock, which are read
 * when the criteria result is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using Microsoft.Extensions.Options;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using ScheduleEvent = Prirobex.Business.Models.ScheduleEvent;
using ScheduleEventTeachingActivity = Prirobex.Business.Models.ScheduleEventTeachingActivity;
using ScheduleEventRoom = Prirobex.Business.Models.ScheduleEventRoom;
using ScheduleEventStudentGroup = Prirobex.Business.Models.ScheduleEventStudentGroup;
using ScheduleEventCourseEvent = Prirobex.Business.Models.ScheduleEventCourseEvent;
using ScheduleEventTeacher = Prirobex.Business.Models.ScheduleEventTeacher;
using ScheduleEventVideoConf = Prirobex.Business.Models.ScheduleEventVideoConf;

namespace Prirobex.Business.Mappers
{
    public class ScheduleMapper
    {
        /// <summary>
        /// Supplies the base URL used to build the iCal and redirect links in the criteria result.
        /// </summary>
        private readonly IOptions<BackendApiConfig> _backendApiConfigOptions;
        /// <summary>
        /// Supplies the LastUpdated timestamp, so the criteria result records when mapping ran
        /// rather than when the backend answered.
        /// </summary>
        private readonly IClock _clock;

        public ScheduleMapper(IOptions<BackendApiConfig> backendApiConfigOptions, IClock clock)
        {
            _backendApiConfigOptions = backendApiConfigOptions;
            _clock = clock;
        }
        
        /// <summary>
        /// Courses without an ExtID are dropped, and a null Results gives an empty list. Courses
        /// are mapped with no saved group ids, so every group's SavedForUser is false and every
        /// course's SavedInUserCriteria is false.
        /// </summary>
        public ScheduleSearchCourseResult MapSearchResult(GenericRestResponseDTOSBCourseEventWithGroupsDTOObject result)
        {
            return new ScheduleSearchCourseResult()
            {
                Courses = result.Results?.Where(x => !string.IsNullOrEmpty(x.ExtID)).Select(course => MapCourse(course)).ToList() ?? new List<ScheduleCourse>()
            };
        }
        
        /// <summary>
        /// Groups without an ExtId are dropped before the split. Because the comparisons are ==
        /// false and == true on a nullable flag, a group with null IsSubGroup lands in neither set.
        /// Subgroups whose ParentGroupId matches no kept main group are discarded, since only main
        /// groups are looked up in the lookup.
        /// </summary>
        public ScheduleSearchGroupResult MapSearchResult(GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject result)
        {
            var groups = result.Results?.Where(x => !string.IsNullOrEmpty(x.ExtId)).ToList() ?? new List<SBStudentGroupWithCourseEventsDTO>();
            var mainGroups = groups.Where(g => g.IsSubGroup == false).ToList();
            // An ILookup returns an empty sequence for a missing key, so a main group with no
            // subgroups needs no special case.
            var subGroups = groups.Where(g => g.IsSubGroup == true).ToLookup(g => g.ParentGroupId);

            return new ScheduleSearchGroupResult()
            {
                Groups = mainGroups.Select(
                        group => MapStudentGroupWithBackendSubGroups(group, subGroups[group.GroupId].ToList()))
                    .ToList()
            };
        }
        
        /// <summary>
        /// Builds the user's saved view from one backend response. Each criterion is course-first
        /// (IsGroupFirst false) or group-first (true). A criterion with null IsGroupFirst joins
        /// neither the courses nor the groups, but it still counts toward HasCriteria.
        /// </summary>
        public MyScheduleCriteria Map(SBStudentGroupAndCourseEventsDTO response)
        {
            var baseUrl = _backendApiConfigOptions.Value.BaseUrl;

            // Only the first course event and first student group of each criterion identify it.
            // OfType<string> removes the nulls produced by empty or null lists, and both sets span
            // course-first and group-first criteria alike.
            var savedCourseCriteriaExtIds = response.SavedCriteria
                .Select(c => c.CriterionCourseEvents?.FirstOrDefault()?.ExtId).OfType<string>().ToHashSet();
            var savedGroupCriteriaExtIds = response.SavedCriteria
                .Select(c => c.CriterionStudentGroups?.FirstOrDefault()?.ExtId).OfType<string>().ToHashSet();

            // Each course-first criterion is resolved to its course event by the ExtId of its
            // first criterion course. Criteria whose course is absent from CourseEvents return
            // null and are removed by OfType. The criterion's student groups become the saved
            // group ids, so those groups show SavedForUser under the course.
            var courses = response.SavedCriteria.Where(criterion => criterion.IsGroupFirst == false)
                .Select(criterion =>
                {
                    var criterionCourse = criterion.CriterionCourseEvents?.FirstOrDefault();
                    var course = response.CourseEvents.FirstOrDefault(x => x.ExtID == criterionCourse?.ExtId);
                    if (course == null)
                    {
                        return null;
                    }

                    var mySavedGroupExtIds =
                        criterion.CriterionStudentGroups.Select(x => x.ExtId).ToList();

                    return MapCourse(course, true, mySavedGroupExtIds);
                })
                .OfType<ScheduleCourse>().ToList();
            // Proposed or linked courses are suggested regardless of criteria, so a saved course
            // can appear both here, flagged saved, and in courses.
            var courseSuggestions = response.CourseEvents
                .Where(c => c.Status == SBCourseEventStatus.Proposed || c.Status == SBCourseEventStatus.Linked)
                .Select(c => MapCourse(c, savedCourseCriteriaExtIds.Contains(c.ExtID)))
                .ToList();

            var criterionGroups = response.SavedCriteria
                .Where(criterion => criterion.IsGroupFirst == true)
                .ToList();
            // Unlike the lookup at 106, only the first group of each group-first criterion is used
            // to select relations.
            var criterionGroupExtIds = criterionGroups
                .Select(criterion => criterion.CriterionStudentGroups.FirstOrDefault()?.ExtId).OfType<string>().ToList();

            var mainGroupsWithBackendSubGroups = response.StudentGroups.Where(g => g.IsSubGroup == false).ToList();
            var backendSubGroups = response.StudentGroups.Where(g => g.IsSubGroup == true)
                .ToLookup(g => g.ParentGroupId);


            // Each relation is a main group's ExtId plus the ExtIds of all its subgroups, with
            // Union removing duplicates. Example: main G1 with subgroups S1 and S2 gives [G1, S1,
            // S2]. A criterion saved on S2 selects this relation, so G1 is included even though
            // only its subgroup was saved.
            var groupRelations = mainGroupsWithBackendSubGroups.Select(group => new List<string>
            {
                group.ExtId
            }.Union(backendSubGroups[group.GroupId].Select(gr => gr.ExtId)).ToList()).ToList();
            // This query is deferred and is re-evaluated for every main group tested at 102.
            var selectedGroupRelations =
                groupRelations.Where(groupRelation => groupRelation.Any(extId => criterionGroupExtIds.Contains(extId)));


            // The saved course ids come from the first group-first criterion that lists the
            // group's ExtId among any of its groups. When none matches, as when only a subgroup
            // was saved, the empty list makes MapStudentGroup mark all of that group's courses
            // saved.
            var groups = mainGroupsWithBackendSubGroups.Where(group =>
                    selectedGroupRelations.Any(groupRelation => groupRelation.Contains(group.ExtId)))
                .Select(studentGroup =>
                {
                    var criterion = criterionGroups.FirstOrDefault(c =>
                        c.CriterionStudentGroups.Any(x => x.ExtId == studentGroup.ExtId));
                    var mySavedCourseEventExtIds =
                        criterion?.CriterionCourseEvents.Select(x => x.ExtId).ToList() ?? new List<string>();
                    // Each subgroup repeats the criterion lookup for its own ExtId. Its
                    // SavedInUserCriteria uses the first-group set built at 59, which includes
                    // course-first criteria too.
                    var subGroups = backendSubGroups[studentGroup.GroupId].Select(subGroup =>
                    {
                        var criterion = criterionGroups.FirstOrDefault(c =>
                            c.CriterionStudentGroups.Any(x => x.ExtId == subGroup.ExtId));
                        var mySavedCourseEventExtIds =
                            criterion?.CriterionCourseEvents.Select(x => x.ExtId).ToList() ?? new List<string>();

                        return MapStudentGroup(subGroup, null,
                            savedGroupCriteriaExtIds.Contains(subGroup.ExtId), mySavedCourseEventExtIds);
                    }).ToList();
                    return MapStudentGroup(studentGroup, subGroups, savedGroupCriteriaExtIds.Contains(studentGroup.ExtId),
                        mySavedCourseEventExtIds);
                }).ToList();
            // Suggestions are groups registered on the user's program. A subgroup appears only if
            // it is registered too and its parent is also registered, since subgroups hang only
            // under registered main groups.
            var groupSuggestions = response.StudentGroups.Where(gr => gr.IsRegisteredOnProgram == true).ToList();
            var backendSubGroupSuggestions = groupSuggestions.Where(g => g.IsSubGroup == true).ToLookup(g => g.ParentGroupId);
            var groupSuggestionsWithBackendGroups = groupSuggestions.Where(group =>
                 group.IsSubGroup == false).Select(group => MapStudentGroupWithBackendSubGroups(group, backendSubGroupSuggestions[group.GroupId].ToList()))
                .ToList();
            
            
             // The iCal and redirect URLs exist only when some criterion is saved, and both are
             // keyed by ScheduleUrlKey under the configured base URL.
             var hasCriteria = response.SavedCriteria.Any();
            // SelectedGroupsAndSubGroups flattens the mapped main groups with their subgroups and
            // keeps only those flagged as saved, so a selected main group included only through
            // its subgroup is left out.
            return new MyScheduleCriteria()
            {
                HasCriteria = hasCriteria,
                ICalUrl = hasCriteria ? $"{baseUrl}/api/scheduleproxy/v1/ical/{response.ScheduleUrlKey}" : null,
                TimeEditUrl = hasCriteria ? $"{baseUrl}/api/scheduleproxy/v1/timeeditredirect/{response.ScheduleUrlKey}" : null,
                Courses = courses,
                CourseSuggestions = courseSuggestions,
                Groups = groups,
                SelectedGroupsAndSubGroups = groups.Union(groups.SelectMany(mainGroup => mainGroup.SubGroups)).Where(group => group.SavedInUserCriteria).ToList(),
                GroupSuggestions = groupSuggestionsWithBackendGroups,
                LastUpdated = _clock.UtcNow
            };
        }

        /// <summary>
        /// isInUserCriteria sets only the course-level flag. A null mySavedGroupExtIds leaves every
        /// group's SavedForUser false, while a list marks just the groups whose ExtId it contains.
        /// </summary>
        private ScheduleCourse MapCourse(SBCourseEventWithGroupsDTO course, bool isInUserCriteria = false,
            List<string> mySavedGroupExtIds = null)
        {
            var courseGroups = MapStudentGroupsForCourse(course.StudentGroups, mySavedGroupExtIds);

            return new ScheduleCourse()
            {
                ExtId = course.ExtID,
                CourseCode = course.CourseCode,
                CourseNameSv = course.CourseNameSv,
                CourseNameEn = course.CourseNameEn,
                Pace = course.Pace,
                Campus = course.Campus.Name,
                Semester = course.Semester,
                StartWeek = course.StartWeek,
                EndWeek = course.EndWeek,
                TeachingForm = course.Form,
                CourseTime = course.CourseTime,
                HasBookings = course.HasBookings ?? false,
                StudentGroups = courseGroups,
                SavedInUserCriteria = isInUserCriteria
            };
        }

        /// <summary>
        /// Backend subgroups are mapped as leaves with the course ids of their parent and are never
        /// marked saved themselves. A null subGroups list yields an empty SubGroups on the result.
        /// </summary>
        private ScheduleGroup MapStudentGroupWithBackendSubGroups(SBStudentGroupWithCourseEventsDTO studentGroup, List<SBStudentGroupWithCourseEventsDTO> subGroups = null,
            bool isInUserCriteria = false, List<string> mySavedCourseEventExtIds = null)
        {
            var mappedSubGroups = subGroups != null ? subGroups.Select(x => MapStudentGroup(x, null, false, mySavedCourseEventExtIds)).ToList() : null;
            return MapStudentGroup(studentGroup, mappedSubGroups, isInUserCriteria, mySavedCourseEventExtIds);
        }

        /// <summary>
        /// Worked cases for the course flag: ["C1"] marks only C1 saved, an empty list marks every
        /// course saved, and null marks none. This distinguishes a group saved without course
        /// filters from a group outside the criteria.
        /// </summary>
        private ScheduleGroup MapStudentGroup(SBStudentGroupWithCourseEventsDTO studentGroup, List<ScheduleGroup> subGroups = null,
            bool isInUserCriteria = false, List<string> mySavedCourseEventExtIds = null)
        {
            var courseEvents = studentGroup.CourseEvents.Select(x => new ScheduleStudentGroupCourse()
            {
                ExtId = x.ExtID,
                CourseCode = x.CourseCode,
                CourseNameSv = x.CourseNameSv,
                CourseNameEn = x.CourseNameEn,
                StartWeek = x.StartWeek,
                EndWeek = x.EndWeek,
                Pace = x.Pace,
                HasBookings = x.HasBookings ?? false,
                // If the group has no savedCourseEventExtIds, all courses are saved. If we don't get savedCourseEventExtIds at all, none are saved.
                SavedInUserCriteria = mySavedCourseEventExtIds != null && (mySavedCourseEventExtIds.Count == 0 || mySavedCourseEventExtIds.Contains(x.ExtID))
            }).ToList();
            
            return new ScheduleGroup()
            {
                ExtId = studentGroup.ExtId,
                GroupCode = studentGroup.GroupCode,
                GroupNameSv = studentGroup.GroupNameSv,
                GroupNameEn = studentGroup.GroupNameEn,
                HasBookings = studentGroup.HasBookings,
                SubGroups = subGroups ?? new List<ScheduleGroup>(),
                Courses = courseEvents,
                SavedInUserCriteria = isInUserCriteria
            };
        }

        /// <summary>
        /// Groups lacking a GroupId or ExtId are dropped. Here a null IsSubGroup counts as a main
        /// group, unlike the search and criteria mapping, which exclude it. Main groups are
        /// materialised with ToList so that the subgroups added below land on the same instances
        /// that are returned.
        /// </summary>
        private List<ScheduleSearchCourseGroup> MapStudentGroupsForCourse(
            IList<SBStudentGroupDTO> groups, List<string> mySavedGroupExtIds)
        {
            var groupsWithIds = groups.Where(x => x.GroupId != null && !string.IsNullOrEmpty(x.ExtId)).ToList();

            var mainGroups = groupsWithIds.Where(x => x.IsSubGroup is null or false);
            var subGroups = groupsWithIds.Where(x => x.IsSubGroup is true);
            var mainGroupsWithSubGroups = mainGroups.Select(x => MapStudentGroup(x, mySavedGroupExtIds))
                .ToList();
            foreach (var item in subGroups)
            {
                // Example: a subgroup with ParentGroupId 10 is added under the main group whose
                // GroupId is 10. One whose ParentGroupId is 11, with no main group 11, is
                // discarded.
                var mainGroup = mainGroupsWithSubGroups.FirstOrDefault(x => x.GroupId == item.ParentGroupId); 
                mainGroup?.SubGroups.Add(MapStudentSubGroup(item, mySavedGroupExtIds));
            }

            return mainGroupsWithSubGroups;
        }

        /// <summary>
        /// Produces the main-group type, whose SubGroups list receives the subgroups attached in
        /// MapStudentGroupsForCourse.
        /// </summary>
        private static ScheduleSearchCourseGroup MapStudentGroup(SBStudentGroupDTO item,
            List<string> mySavedGroupExtIds)
        {
            return Map<ScheduleSearchCourseGroup>(item, mySavedGroupExtIds);
        }

        /// <summary>
        /// Fills the same fields as the main-group variant but produces the subgroup type.
        /// </summary>
        private static ScheduleSearchCourseSubGroup MapStudentSubGroup(SBStudentGroupDTO item,
            List<string> mySavedGroupExtIds)
        {
            return Map<ScheduleSearchCourseSubGroup>(item, mySavedGroupExtIds);
        }

        /// <summary>
        /// Callers pass only groups already filtered for a non-null GroupId, so GroupId.Value does
        /// not throw. A null saved-id list makes SavedForUser false.
        /// </summary>
        private static T Map<T>(SBStudentGroupDTO group,
            List<string> mySavedGroupExtIds) where T : ScheduleSearchCourseGroupBase, new()
        {
            return new T
            {
                GroupExtId = group.ExtId,
                GroupId = group.GroupId!.Value,
                ParentGroupId = group.ParentGroupId,
                GroupCode = group.GroupCode,
                GroupNameSv = group.GroupNameSv,
                GroupNameEn = group.GroupNameEn,
                SavedForUser = mySavedGroupExtIds?.Contains(group.ExtId) ?? false
            };
        }

        /// <summary>
        /// A null response or null Results gives an empty list, and null events are removed by
        /// OfType after mapping.
        /// </summary>
        public List<ScheduleEvent> Map(GenericRestResponseDTOScheduleEventObject response)
        {
            return response?.Results?.Select(Map).OfType<ScheduleEvent>().ToList() ?? new List<ScheduleEvent>();
        }

        /// <summary>
        /// Start and end times are parsed from the string fields by DateTimeMapper.MapWithTimeZone.
        /// Every nested collection comes back as a non-null list, but VideoConf stays null when the
        /// backend sends none.
        /// </summary>
        public ScheduleEvent Map(Backend.BackendApiClient.Generated.Models.ScheduleEvent scheduleEvent)
        {
            if (scheduleEvent is null)
            {
                return null;
            }
            return new ScheduleEvent
            {
                EventId = scheduleEvent.EventId,
                StartDateTime = DateTimeMapper.MapWithTimeZone(scheduleEvent.StartDateTimeString),
                EndDateTime = DateTimeMapper.MapWithTimeZone(scheduleEvent.EndDateTimeString),
                Summary = scheduleEvent.Summary ?? "",
                Comment = scheduleEvent.Comment ?? "",
                TeachingActivities = Map(scheduleEvent.TeachingActivities),
                Rooms = Map(scheduleEvent.Rooms),
                StudentGroups = Map(scheduleEvent.StudentGroups),
                CourseEvents = Map(scheduleEvent.CourseEvents),
                CourseCodes = scheduleEvent.CourseCodes ?? new List<string>(),
                Teachers = Map(scheduleEvent.Teachers),
                VideoConf = Map(scheduleEvent.VideoConf),
                Information = scheduleEvent.Information ?? ""
            };
        }

        /// <summary>
        /// Null input gives an empty list, and null items map to null and are filtered out, a
        /// pattern each collection overload repeats.
        /// </summary>
        private List<ScheduleEventTeachingActivity> Map(IList<Backend.BackendApiClient.Generated.Models.ScheduleEventTeachingActivity> teachingActivities)
        {
            return teachingActivities?.Select(Map).OfType<ScheduleEventTeachingActivity>().ToList() ?? new List<ScheduleEventTeachingActivity>();
        }
        
        /// <summary>
        /// Every string field defaults to an empty string, so consumers need no null checks on
        /// activity names.
        /// </summary>
        private ScheduleEventTeachingActivity Map(Backend.BackendApiClient.Generated.Models.ScheduleEventTeachingActivity teachingActivity)
        {
            if (teachingActivity is null)
            {
                return null;
            }

            return new ScheduleEventTeachingActivity
            {
                TimeEditId = teachingActivity.TimeEditId ?? "",
                Code = teachingActivity.Code ?? "",
                NameSv = teachingActivity.NameSv ?? "",
                NameEn = teachingActivity.NameEn ?? ""
            };
        }
        
        private List<ScheduleEventRoom> Map(IList<Backend.BackendApiClient.Generated.Models.ScheduleEventRoom> rooms)
        {
            return rooms?.Select(Map).OfType<ScheduleEventRoom>().ToList() ?? new List<ScheduleEventRoom>();
        }

        /// <summary>
        /// MapUrl is copied unchanged and may be null, unlike the other room fields.
        /// </summary>
        private ScheduleEventRoom Map(Backend.BackendApiClient.Generated.Models.ScheduleEventRoom room)
        {
            if (room is null)
            {
                return null;
            }

            return new ScheduleEventRoom
            {
                TimeEditId = room.TimeEditId ?? "",
                Code = room.Code ?? "",
                NameSv = room.NameSv ?? "",
                NameEn = room.NameEn ?? "",
                CampusName = room.CampusName ?? "",
                BuildingName = room.BuildingName ?? "",
                MapUrl = room.MapUrl
            };
        }
        private List<ScheduleEventStudentGroup> Map(IList<Backend.BackendApiClient.Generated.Models.ScheduleEventStudentGroup> studentGroups)
        {
            return studentGroups?.Select(Map).OfType<ScheduleEventStudentGroup>().ToList() ?? new List<ScheduleEventStudentGroup>();
        }

        /// <summary>
        /// Group codes and names default to empty strings, following the same null handling as
        /// rooms and teaching activities.
        /// </summary>
        private ScheduleEventStudentGroup Map(Backend.BackendApiClient.Generated.Models.ScheduleEventStudentGroup studentGroup)
        {
            if (studentGroup is null)
            {
                return null;
            }

            return new ScheduleEventStudentGroup
            {
                TimeEditId = studentGroup.TimeEditId ?? "",
                Code = studentGroup.Code ?? "",
                NameSv = studentGroup.NameSv ?? "",
                NameEn = studentGroup.NameEn ?? ""
            };
        }
        
        private List<ScheduleEventCourseEvent> Map(IList<Backend.BackendApiClient.Generated.Models.ScheduleEventCourseEvent> courseEvents)
        {
            return courseEvents?.Select(Map).OfType<ScheduleEventCourseEvent>().ToList() ?? new List<ScheduleEventCourseEvent>();
        }        

        /// <summary>
        /// NameSv and NameEn are copied unchanged and may be null, while the other fields default
        /// to empty strings.
        /// </summary>
        private ScheduleEventCourseEvent Map(Backend.BackendApiClient.Generated.Models.ScheduleEventCourseEvent courseEvent)
        {
            if (courseEvent is null)
            {
                return null;
            }

            return new ScheduleEventCourseEvent
            {
                TimeEditId = courseEvent.TimeEditId ?? "",
                Code = courseEvent.Code ?? "",
                NameSv = courseEvent.NameSv,
                NameEn = courseEvent.NameEn,
                CourseCode = courseEvent.CourseCode ?? "",
                Campus = courseEvent.Campus ?? ""
            };
        }

        
        private List<ScheduleEventTeacher> Map(IList<Backend.BackendApiClient.Generated.Models.ScheduleEventTeacher> teachers)
        {
            return teachers?.Select(Map).OfType<ScheduleEventTeacher>().ToList() ?? new List<ScheduleEventTeacher>();
        }

        /// <summary>
        /// Both the id and the display name default to empty strings when the backend leaves them
        /// out.
        /// </summary>
        private ScheduleEventTeacher Map(Backend.BackendApiClient.Generated.Models.ScheduleEventTeacher teacher)
        {
            if (teacher is null)
            {
                return null;
            }
            
            return new ScheduleEventTeacher
            {
                EvdevanId = teacher.EvdevanId ?? "",
                DisplayName = teacher.DisplayName ?? ""
            };
        }

        /// <summary>
        /// Url and Password are copied as-is, and a null input keeps the event's VideoConf null
        /// rather than creating an empty object.
        /// </summary>
        private ScheduleEventVideoConf Map(Backend.BackendApiClient.Generated.Models.ScheduleEventVideoConf videoConf)
        {
            if (videoConf is null)
            {
                return null;
            }

            return new ScheduleEventVideoConf
            {
                Url = videoConf.Url,
                Password = videoConf.Password
            };
        }
    }
}
