/*
 * Keeps a student's schedule criteria (chosen courses and groups) and schedule events in step
 * between a remote gateway and a local repository cache. Each criteria edit reads the saved
 * criteria from the gateway and rebuilds the full list with one change. It then sends that list
 * through SaveCriteriaAsync, which stores the mapped result and clears the cached events. Reads
 * return cached data unless it is missing, forced or too old, and download otherwise. Two static
 * semaphores, shared by every instance, serialize access to the criteria cache and the event
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Business.Extensions;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Data;
using ScheduleEvent = Prirobex.Business.Models.ScheduleEvent;

namespace Prirobex.Business
{
    public class ScheduleService
    {
        /// <summary>
        /// Count of one, so only one caller at a time touches the criteria cache. SemaphoreSlim is
        /// not reentrant, so code holding it must not call another method here that waits on it;
        /// DownloadMyScheduleCriteriaAsync takes no lock for this reason.
        /// </summary>
        private static SemaphoreSlim GetCriteriaLock { get; } = new SemaphoreSlim(1);
        /// <summary>
        /// Serializes reading, downloading and saving of cached schedule events, separately from
        /// the criteria lock.
        /// </summary>
        private static SemaphoreSlim GetScheduleDataLock { get; } = new SemaphoreSlim(1);
        private IClock Clock { get; }
        private IScheduleGateway ScheduleGateway { get; }
        private ScheduleRepository ScheduleRepository { get; }
        private ScheduleMapper ScheduleMapper { get; }

        public ScheduleService(IClock clock,
            IScheduleGateway scheduleGateway,
            ScheduleRepository scheduleRepository,
            ScheduleMapper scheduleMapper)
        {
            Clock = clock;
            ScheduleGateway = scheduleGateway;
            ScheduleRepository = scheduleRepository;
            ScheduleMapper = scheduleMapper;
        }

        /// <summary>
        /// Passes the search straight to the gateway with no caching; offset and limit page the
        /// results.
        /// </summary>
        public async Task<ScheduleSearchCourseResult> SearchCourseAsync(string searchTerm, int offset, int limit, CancellationToken cancellationToken = default)
        {
            var response = await ScheduleGateway.SearchCourseAsync(searchTerm, offset, limit, cancellationToken);
            return ScheduleMapper.MapSearchResult(response);
        }

        public async Task<ScheduleSearchGroupResult> SearchGroupAsync(string searchTerm, int offset, int limit, CancellationToken cancellationToken = default)
        {
            var response = await ScheduleGateway.SearchGroupAsync(searchTerm, offset, limit, cancellationToken);
            return ScheduleMapper.MapSearchResult(response);
        }

        /// <summary>
        /// Sets course criterion. Updates course criterion if there's already a criterion to the specified course id.
        /// </summary>
        /// <param name="newCriterion"></param>
        public async Task<MyScheduleCriteria> SaveCourseCriterionAsync(SaveCourseCriterion newCriterion, CancellationToken cancellationToken = default)
        {
            // Starts from the criteria the backend holds now, not from the local cache, so the
            // rebuilt list reflects the server's current selections.
            var response = await ScheduleGateway.GetCriteriaForStudentAsync(cancellationToken);

            var groupCriteria = response.SavedCriteria.GetGroupCriteria();
            // Dropping any saved criterion with the same CourseExtId makes the append below a
            // replace, so a course never appears twice.
            var courseCriteriaExceptNew = response.SavedCriteria.GetCourseCriteriaExcept(newCriterion.CourseExtId);

            var newCriterionDto = ScheduleCriteriaMapper.MapCourseCriterion(newCriterion);

            // Union also removes entries that are equal under the DTO's default equality, and
            // keeps every group criterion unchanged.
            var allCriteria = courseCriteriaExceptNew.Append(newCriterionDto).Union(groupCriteria).ToList();

            return await SaveCriteriaAsync(allCriteria, cancellationToken);
        }

        /// <summary>
        /// Sets group criteria. Updates group criteria by removing existing group criteria and adding the new specified criteria. This also includes not selected criteria that's needed since the backend save method is a "overwrite-all-criteria-save" method. So if the not selected criteria is not included all the other existing group criteria that's not to be added will be removed.
        /// </summary>
        public async Task<MyScheduleCriteria> SaveGroupCriterionAsync(List<SaveGroupCriterion> newCriteria, List<SaveGroupCriterion> notSelectedCriteria, CancellationToken cancellationToken = default)
        {
            // Hash sets give fast membership tests when the saved group criteria are filtered by
            // external id.
            var newCriteriaExtIds = newCriteria.Select(c => c.GroupExtId).ToHashSet();
            var notSelectedCriteriaExtIds = notSelectedCriteria.Select(c => c.GroupExtId).ToHashSet();
            var response = await ScheduleGateway.GetCriteriaForStudentAsync(cancellationToken);

            var courseCriteria = response.SavedCriteria.GetCourseCriteria();
            // Excludes both new and not-selected ids. For example, with saved groups A, B and C,
            // new [A] and not-selected [B], only C survives, A is then re-added, and B is removed
            // by the overwrite-all save.
            var groupCriteriaExceptNew = response.SavedCriteria.GetGroupCriteriaExcept(newCriteriaExtIds.Union(notSelectedCriteriaExtIds));

            var newCriteriaDtos = newCriteria.Select(ScheduleCriteriaMapper.MapGroupCriterion).ToList();

            var newGroupCriteria = groupCriteriaExceptNew.ToList();

            newGroupCriteria.AddRange(newCriteriaDtos);

            var allCriteria = courseCriteria.Union(newGroupCriteria).ToList();

            return await SaveCriteriaAsync(allCriteria, cancellationToken);
        }

        /// <summary>
        /// Remove course criteria
        /// </summary>
        public async Task<MyScheduleCriteria> RemoveCourseCriterionAsync(string courseExtId, CancellationToken cancellationToken = default)
        {
            // Removing an id that has no saved criterion still resaves the unchanged list, which
            // clears the cached events.
            var response = await ScheduleGateway.GetCriteriaForStudentAsync(cancellationToken);

            var groupCriteria = response.SavedCriteria.GetGroupCriteria();
            var courseCriteriaExceptRemoved = response.SavedCriteria.GetCourseCriteriaExcept(courseExtId);

            var allCriteria = courseCriteriaExceptRemoved.Union(groupCriteria).ToList();

            return await SaveCriteriaAsync(allCriteria, cancellationToken);
        }

        /// <summary>
        /// Remove group criteria
        /// </summary>
        public async Task<MyScheduleCriteria> RemoveGroupCriterionAsync(List<string> groupExtIds, CancellationToken cancellationToken = default)
        {
            var response = await ScheduleGateway.GetCriteriaForStudentAsync(cancellationToken);

            var courseCriteria = response.SavedCriteria.GetCourseCriteria();
            // Every group criterion whose external id appears in groupExtIds is dropped; course
            // criteria are kept as saved.
            var groupCriteriaExceptRemoved = response.SavedCriteria.GetGroupCriteriaExcept(groupExtIds);

            var allCriteria = courseCriteria.Union(groupCriteriaExceptRemoved).ToList();

            return await SaveCriteriaAsync(allCriteria, cancellationToken);
        }

        /// <summary>
        /// The backend replaces all criteria with this list, so callers must pass the complete set,
        /// not just the changes. The steps run under the criteria lock.
        /// </summary>
        private async Task<MyScheduleCriteria> SaveCriteriaAsync(IEnumerable<SBCriterionDTO> newCriterionDtos, CancellationToken cancellationToken)
        {
            await GetCriteriaLock.WaitAsync(cancellationToken);
            try
            {
                // Copying into a new list forces the lazy Union sequences to run once, here.
                var criteria = new SBCriteriaDTO
                {
                    Criteria = new List<SBCriterionDTO>(newCriterionDtos)
                };
                var response = await ScheduleGateway.SaveCriteriaForStudentAsync(criteria, cancellationToken);

                var scheduleUrl = await ScheduleGateway.GetScheduleUrlForStudentAsync(true, cancellationToken);

                // The cache is filled from the backend's response, not from the list that was
                // sent.
                var myScheduleCriteria = ScheduleMapper.Map(response);
                await ScheduleRepository.SaveMyScheduleCriteriaAsync(myScheduleCriteria);
                // The cached events were built for the previous criteria, so they are cleared
                // after the new criteria are stored.
                await ScheduleRepository.ClearScheduleEventsAsync();

                return myScheduleCriteria;
            }
            finally
            {
                // The release sits in finally so that a failing gateway or repository call cannot
                // leave the lock held.
                GetCriteriaLock.Release();
            }
        }

        /// <summary>
        /// Get my schdule criteria such as course codes
        /// </summary>
        /// <param name="refresh">Forces download from server</param>
        /// <param name="cacheFirst">Obtains from cache first and returns it if it's available and not older than 30 days.</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<MyScheduleCriteria> GetMyScheduleCriteriaAsync(bool refresh = false, bool cacheFirst = false, CancellationToken cancellationToken = default)
        {
            await GetCriteriaLock.WaitAsync(cancellationToken);
            try
            {
                MyScheduleCriteria criteria = null;
                if (!refresh)
                {
                    // Try to get from cache first
                    if (ScheduleRepository.HasMyScheduleCriteria())
                    {
                        criteria = await ScheduleRepository.GetMyScheduleCriteriaAsync();
                    }
                }

                // && binds tighter than ||. A cache hit is used when it is at most 3 days old, or
                // 30 days when cacheFirst is set. Criteria updated 5 days ago are downloaded again
                // by default (5 > 3) but returned from cache with cacheFirst (5 is not over 30).
                if (criteria == null || !cacheFirst && IsExpired(criteria) || cacheFirst && IsExpired(criteria, 30))
                {
                    // Try to get from backend
                    criteria = await DownloadMyScheduleCriteriaAsync(cancellationToken);
                    await ScheduleRepository.SaveMyScheduleCriteriaAsync(criteria);
                }

                return criteria;
            }
            finally
            {
                GetCriteriaLock.Release();
            }
        }

        /// <summary>
        /// Works in three tiers. Missing criteria, or criteria older than 3 days, are downloaded
        /// while the lock is held. Criteria aged between 1 and 3 days stay usable and are refreshed
        /// after the lock is released. Anything younger is left alone, so a cache 2 days old takes
        /// the slow path.
        /// </summary>
        public async Task ReloadScheduleCriteriaIfNeededAsync(CancellationToken cancellationToken = default)
        {
            var slowReloadCriteria = false;
            await GetCriteriaLock.WaitAsync(cancellationToken);
            try
            {
                if (!ScheduleRepository.HasMyScheduleCriteria())
                {
                    var criteria = await DownloadMyScheduleCriteriaAsync(cancellationToken);
                    await ScheduleRepository.SaveMyScheduleCriteriaAsync(criteria);
                }
                else
                {
                    var criteria = await ScheduleRepository.GetMyScheduleCriteriaAsync();
                    if (criteria == null || IsExpired(criteria))
                    {
                        criteria = await DownloadMyScheduleCriteriaAsync(cancellationToken);
                        await ScheduleRepository.SaveMyScheduleCriteriaAsync(criteria);
                    }
                    else if (IsExpired(criteria, 1))
                    {
                        // Only a flag is set here so that the slow download can run after the lock
                        // is released.
                        slowReloadCriteria = true;
                    }
                }
            }
            finally
            {
                GetCriteriaLock.Release();
            }

            // Do this outside the lock
            if (slowReloadCriteria)
            {
                // The two-second wait runs before the download; cancelling the token ends the wait
                // with an exception.
                await Task.Delay(2000, cancellationToken);

                // Downloading without the lock keeps other criteria callers from waiting on the
                // network call; the lock is taken again only for the repository write.
                var criteria = await DownloadMyScheduleCriteriaAsync(cancellationToken);
                await GetCriteriaLock.WaitAsync(cancellationToken);
                try
                {
                    await ScheduleRepository.SaveMyScheduleCriteriaAsync(criteria);
                }
                finally
                {
                    GetCriteriaLock.Release();
                }
            }
        }

        /// <summary>
        /// Neither locks nor caches; callers that want the result stored save it themselves.
        /// </summary>
        public async Task<MyScheduleCriteria> DownloadMyScheduleCriteriaAsync(CancellationToken cancellationToken = default)
        {
            var response = await ScheduleGateway.GetCriteriaForStudentAsync(cancellationToken);

            if (MockCommons.ShouldMockScheduleRegisteredCourses)
            {
                // Mock mode makes sure the two listed course codes are present in the response,
                // whether or not the student is registered for them.
                var mockCourseCodes = new[] { "729G39", "729G46" };
                var missingMockCourseCodes = mockCourseCodes.Except(response.CourseEvents.Select(ce => ce.CourseCode)).ToList();

                // Initialise all tasks in parallel
                var tasks = missingMockCourseCodes
                    .Select(courseCode => ScheduleGateway.SearchCourseAsync(courseCode, 0, 1, cancellationToken))
                    .ToList();
                // WhenAll throws if any search fails, so the Result reads below only see completed
                // tasks and do not block.
                await Task.WhenAll(tasks);

                // Extract results
                var registeredCourses = tasks
                    .Select(x => x.Result.Results?.FirstOrDefault())
                    .OfType<SBCourseEventWithGroupsDTO>()
                    .ToList();

                response.CourseEvents = response.CourseEvents.Union(registeredCourses).ToList();

                // Sets Proposed on every course event with a listed code, including those the
                // backend already returned.
                foreach (var ce in response.CourseEvents.Where(ce => mockCourseCodes.Contains(ce.CourseCode)))
                {
                    ce.Status = SBCourseEventStatus.Proposed;
                }
            }

            return ScheduleMapper.Map(response);
        }

        /// <summary>
        /// Keeps events whose end is after now and whose start is before midnight three days ahead,
        /// converted to UTC. It then groups them by the start's calendar date, as stored and
        /// without conversion, and picks the earliest date. An event from 09:00 to 11:00 still
        /// counts at 10:00 because it has not yet ended.
        /// </summary>
        public async Task<List<ScheduleEvent>> GetMyScheduleDataForStartPageAsync(bool refresh = false, CancellationToken cancellationToken = default)
        {
            // Get schedule data
            var scheduleEventList = await GetMyScheduleDataAsync(refresh, cancellationToken);

            // Get the date and time now.
            var minDate = Clock.UtcNow;

            // Get the end of the day two days from now
            var maxDate = Clock.Today.AddDays(3).Date.ToUniversalTime();

            // Get the closest day in the future with events, group by date
            var dateGroupingWithEvents = scheduleEventList.Events
                .Where(se => se.StartDateTime.HasValue && se.EndDateTime.HasValue && se.EndDateTime.Value.ToUniversalTime() > minDate && se.StartDateTime.Value.ToUniversalTime() < maxDate)
                .GroupBy(se => se.StartDateTime.Value.Date)
                .ToList()
                .MinBy(gr => gr.Key);

            // Null-conditional, so the method returns null rather than an empty list when no event
            // falls in the window.
            return dateGroupingWithEvents?.ToList();
        }

        /// <summary>
        /// refresh bypasses the cache. Otherwise cached events are reused until the UTC day
        /// changes.
        /// </summary>
        public async Task<ScheduleEventList> GetMyScheduleDataAsync(bool refresh = false, CancellationToken cancellationToken = default)
        {
            await GetScheduleDataLock.WaitAsync(cancellationToken);
            try
            {
                ScheduleEventList scheduleEventsList = null;
                if (!refresh)
                {
                    // Try to get from cache first
                    if (ScheduleRepository.HasScheduleEvents())
                    {
                        scheduleEventsList = await ScheduleRepository.GetScheduleEventsAsync();
                    }
                }

                if (scheduleEventsList == null || IsExpired(scheduleEventsList))
                {
                    // Try to get from backend
                    var scheduleEvents = await DownloadMyScheduleDataAsync(cancellationToken);
                    // LastUpdated is stamped with the download time, which is what the day-based
                    // expiry check reads.
                    scheduleEventsList = new ScheduleEventList { Events = scheduleEvents, LastUpdated = Clock.UtcNow };
                    await ScheduleRepository.SaveScheduleEventsAsync(scheduleEventsList);
                }

                return scheduleEventsList;
            }
            finally
            {
                GetScheduleDataLock.Release();
            }
        }

        private bool IsExpired(ScheduleEventList scheduleEventList)
        {
            // Compares calendar days, not elapsed time. Events saved at 23:50 UTC count as expired
            // at 00:10 UTC, only twenty minutes later.
            return scheduleEventList == null ||
                Clock.UtcNow.Date > scheduleEventList.LastUpdated.Date;
        }

        /// <summary>
        /// Measures elapsed time in fractional days against the limit, so criteria 3.5 days old are
        /// expired under the default of 3.
        /// </summary>
        private bool IsExpired(MyScheduleCriteria criteria, double totalDays = 3)
        {
            return criteria == null || (Clock.UtcNow - criteria.LastUpdated).TotalDays > totalDays;
        }

        /// <summary>
        /// Maps the gateway response without touching the cache; GetMyScheduleDataAsync stores the
        /// result.
        /// </summary>
        private async Task<List<ScheduleEvent>> DownloadMyScheduleDataAsync(CancellationToken cancellationToken = default)
        {
            var response = await ScheduleGateway.GetScheduleDataForStudentAsync(cancellationToken);
            return ScheduleMapper.Map(response);
        }

        /// <summary>
        /// Fetched from the gateway on every call; single events are never read from or written to
        /// the cache.
        /// </summary>
        public async Task<ScheduleEvent> GetScheduleEventAsync(string eventId, CancellationToken cancellationToken = default)
        {
            var scheduleEventResponse = await ScheduleGateway.GetScheduleEventAsync(eventId, cancellationToken);
            return ScheduleMapper.Map(scheduleEventResponse);
        }
    }
}
