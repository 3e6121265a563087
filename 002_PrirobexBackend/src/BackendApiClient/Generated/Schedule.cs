/*
 * Exposes the backend's schedule endpoints as async calls, each forwarding to the root client's
 * SendAsync with a fixed HTTP method and relative path. The searches pass searchTerm, skip and
 * take as named query pairs. The single-event lookup escapes its id into the path, and only the
 * criteria save sends a request body. The criteria path is shared: a GET reads the saved criteria
 * and a POST saves them, and both return SBStudentGroupAndCourseEventsDTO. Callers supply the
 * app-version value, headers and cancellation token on each call; the client set in the
 * constructor is the class's only state.
 */
namespace Prirobex.Backend.BackendApiClient.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Models;

    /// <summary>
    /// Schedule operations.
    /// </summary>
    public partial interface ISchedule
    {
        /// <summary>
        /// Search course events
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOSBCourseEventWithGroupsDTOObject>> SearchForCourseEventsWithHttpMessagesAsync(string xPrirobexClientAppVersion, string searchTerm = default(string), int? skip = default(int?), int? take = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Search student groups
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject>> SearchForStudentGroupsWithHttpMessagesAsync(string xPrirobexClientAppVersion, string searchTerm = default(string), int? skip = default(int?), int? take = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the saved schedule criteria of current user
        /// </summary>
        Task<HttpOperationResponse<SBStudentGroupAndCourseEventsDTO>> GetCourseEventsAndStudentGroupsForStudentWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save the schedule criteria of current user
        /// </summary>
        Task<HttpOperationResponse<SBStudentGroupAndCourseEventsDTO>> SaveCriteriaForStudentWithHttpMessagesAsync(SBCriteriaDTO criteria, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the schedule url of current user
        /// </summary>
        Task<HttpOperationResponse<SBGetScheduleUrlResponse>> GetMyScheduleUrlWithHttpMessagesAsync(string xPrirobexClientAppVersion, string refresh = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the schedule of current user
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOScheduleEventObject>> GetMyScheduleV2WithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get one schedule event
        /// </summary>
        Task<HttpOperationResponse<ScheduleEvent>> GetScheduleEventWithHttpMessagesAsync(string eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Schedule operations, sent through the root client.
    /// </summary>
    public partial class Schedule : IServiceOperations<PriroBexProxy>, ISchedule
    {
        public Schedule(PriroBexProxy client)
        {
            // Rejects a null client with ArgumentNullException, so each operation below can
            // dereference Client without a check of its own.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>
        /// The private setter means only code inside this class can reassign the client; outside
        /// code can read it but cannot swap it after construction.
        /// </summary>
        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<GenericRestResponseDTOSBCourseEventWithGroupsDTOObject>> SearchForCourseEventsWithHttpMessagesAsync(string xPrirobexClientAppVersion, string searchTerm = default(string), int? skip = default(int?), int? take = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The three optional filters are passed as name/value tuples and default to null; how
            // a null pair is encoded is left to SendAsync. For example, searchTerm "math" with
            // skip 20 and take 10 passes ("searchTerm","math"), ("skip",20), ("take",10).
            return Client.SendAsync<GenericRestResponseDTOSBCourseEventWithGroupsDTOObject>(HttpMethod.Get, "api/schedule/courseevents/search", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("searchTerm", searchTerm), ("skip", skip), ("take", take));
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject>> SearchForStudentGroupsWithHttpMessagesAsync(string xPrirobexClientAppVersion, string searchTerm = default(string), int? skip = default(int?), int? take = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uses the same query shape as the course-event search but targets the studentgroups
            // path and returns a different response type. The same skip/take values therefore page
            // a group list the same way.
            return Client.SendAsync<GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject>(HttpMethod.Get, "api/schedule/studentgroups/search", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("searchTerm", searchTerm), ("skip", skip), ("take", take));
        }

        public Task<HttpOperationResponse<SBStudentGroupAndCourseEventsDTO>> GetCourseEventsAndStudentGroupsForStudentWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A GET on the criteria path with a null body. It shares that path with the save
            // below, so changing one route means checking the other.
            return Client.SendAsync<SBStudentGroupAndCourseEventsDTO>(HttpMethod.Get, "api/schedule/criteria", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<SBStudentGroupAndCourseEventsDTO>> SaveCriteriaForStudentWithHttpMessagesAsync(SBCriteriaDTO criteria, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The only POST here and the only call that passes a body: criteria goes to SendAsync
            // as content, and the reply has the same type as the GET on this path.
            return Client.SendAsync<SBStudentGroupAndCourseEventsDTO>(HttpMethod.Post, "api/schedule/criteria", xPrirobexClientAppVersion, criteria, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<SBGetScheduleUrlResponse>> GetMyScheduleUrlWithHttpMessagesAsync(string xPrirobexClientAppVersion, string refresh = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // refresh is a string, not a bool, and is passed as a single query pair exactly as
            // given. With the null default, SendAsync decides whether the pair appears.
            return Client.SendAsync<SBGetScheduleUrlResponse>(HttpMethod.Get, "api/schedule/url", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("refresh", refresh));
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOScheduleEventObject>> GetMyScheduleV2WithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Targets the v2 route; its result type wraps ScheduleEvent objects in the generic
            // response type, unlike the single-event call below, which returns one ScheduleEvent.
            return Client.SendAsync<GenericRestResponseDTOScheduleEventObject>(HttpMethod.Get, "api/schedule/v2/me", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<ScheduleEvent>> GetScheduleEventWithHttpMessagesAsync(string eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Uri.EscapeDataString keeps eventId as one path segment; for example "a/b c" becomes
            // "a%2Fb%20c". A null eventId makes it throw ArgumentNullException before SendAsync is
            // reached.
            return Client.SendAsync<ScheduleEvent>(HttpMethod.Get, $"api/schedule/events/{Uri.EscapeDataString(eventId)}", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }
    }
}
