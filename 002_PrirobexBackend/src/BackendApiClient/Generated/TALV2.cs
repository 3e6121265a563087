/*
 * Exposes the exam operations under api/tal/v2/exams as one typed method each, declared on ITALV2
 * and carried out by TALV2. Every method in TALV2 forwards to the shared PriroBexProxy's
 * SendAsync. Each call passes an HTTP verb, a relative path, the caller's
 * xPrirobexClientAppVersion value, an optional body, the custom headers and the cancellation
 * token, and hands back the resulting task untouched. Reads use GET, while booking, unbooking,
 * computer and special-needs writes use POST. Where an event id is taken, it is written into the
 * path; the two search methods instead pass their filters as name/value pairs. The class keeps no
 * state beyond the client it was built with.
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
    /// TALV2 operations.
    /// </summary>
    public partial interface ITALV2
    {
        /// <summary>
        /// Get exams of current user
        /// </summary>
        Task<HttpOperationResponse<TALMyExamsV2DTO>> GetMyExamsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get exam notifications of current user
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetNotificationsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get anonymous list of exams available for signup for today
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetTodaysExamsAnonymousWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get list of exams available for signup for today
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetTodaysExamsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Search exams anonymously
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamsAnonymousBySearchWithHttpMessagesAsync(string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Search exams
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamsBySearchWithHttpMessagesAsync(string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get an exam anonymously
        /// </summary>
        Task<HttpOperationResponse<TALExamDTO>> GetExamAnonymousByEventIdWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get an exam
        /// </summary>
        Task<HttpOperationResponse<TALExamDTO>> GetExamByEventIdWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Book an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALBookingResult>> BookWithHttpMessagesAsync(int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Unbook an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALUnbookingResult>> UnbookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Prebook an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALBookingResult>> PreBookWithHttpMessagesAsync(int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Remove a prebooking
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALUnbookingResult>> UnbookPrebookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Book a computer for an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALComputerBookingResult>> ComputerBookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Unbook the computer of an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult>> ComputerUnbookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get special needs of current user
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALSpecialNeedTerminObject>> GetMySpecialNeedsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get special needs saved for an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamSpecialNeedDTOObject>> GetSpecialNeedsForExamWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save special needs for an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>> SaveSpecialNeedsForExamWithHttpMessagesAsync(int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// TALV2 operations, sent through the root client.
    /// </summary>
    public partial class TALV2 : IServiceOperations<PriroBexProxy>, ITALV2
    {
        /// <summary>
        /// Takes the root client that every request in this class goes through; TALV3 and the other
        /// operation groups take the same PriroBexProxy type, so one client can be handed to all of
        /// them.
        /// </summary>
        public TALV2(PriroBexProxy client)
        {
            // A null client is rejected here with ArgumentNullException, so the mistake shows at
            // construction instead of as a NullReferenceException on the first request.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>
        /// Part of the IServiceOperations&lt;PriroBexProxy&gt; contract; the setter is private, so
        /// code outside this class cannot swap the client after construction.
        /// </summary>
        public PriroBexProxy Client { get; private set; }

        /// <summary>
        /// Reads the exams under the me path and returns them as a TALMyExamsV2DTO, not the
        /// GenericRestResponseDTO wrapper used by most other reads here.
        /// </summary>
        public Task<HttpOperationResponse<TALMyExamsV2DTO>> GetMyExamsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The method is not async and does not await: it returns SendAsync's task directly, so
            // the caller awaits the request itself and gets its result or failure straight from
            // SendAsync. The null is the body slot, which no GET in this class fills.
            return Client.SendAsync<TALMyExamsV2DTO>(HttpMethod.Get, "api/tal/v2/exams/me", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Notifications come back in the same GenericRestResponseDTOTALExamDTOObject wrapper as
        /// the today and search reads, so one piece of handling code can serve all of them.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetNotificationsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, "api/tal/v2/exams/notifications", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Differs from GetTodaysExams only by the trailing /anonymous segment; every other
        /// argument passed to SendAsync is the same, so any difference in who is asking is left to
        /// SendAsync and the server.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetTodaysExamsAnonymousWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, "api/tal/v2/exams/today/anonymous", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Same call as the anonymous variant above, minus the /anonymous segment.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetTodaysExamsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, "api/tal/v2/exams/today", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Every filter defaults to null, so a call giving only the version value still passes all
        /// eight pairs, each with a null value; how null pairs end up in the query is decided in
        /// SendAsync. Paging uses long? offset and limit, unlike the int? skip and take of the
        /// TALV3 search.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamsAnonymousBySearchWithHttpMessagesAsync(string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The pairs follow a fixed order, the six text filters first and then offset and
            // limit. For example, courseCode "X100" and limit 20 with nothing else set gives
            // courseCode=X100 and limit=20 next to six null-valued pairs.
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, "api/tal/v2/exams/search/anonymous", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("courseCode", courseCode), ("locality", locality), ("date", date), ("faculty", faculty), ("department", department), ("courseName", courseName), ("offset", offset), ("limit", limit));
        }

        /// <summary>
        /// Takes the same eight filters, with the same pair order and paging types, as the
        /// anonymous search; only the path differs, because it drops /anonymous.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamsBySearchWithHttpMessagesAsync(string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, "api/tal/v2/exams/search", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("courseCode", courseCode), ("locality", locality), ("date", date), ("faculty", faculty), ("department", department), ("courseName", courseName), ("offset", offset), ("limit", limit));
        }

        /// <summary>
        /// The int event id is formatted into the path, so eventId 42 gives
        /// api/tal/v2/exams/42/anonymous. No range check is made here: zero or a negative id is
        /// sent as written.
        /// </summary>
        public Task<HttpOperationResponse<TALExamDTO>> GetExamAnonymousByEventIdWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<TALExamDTO>(HttpMethod.Get, $"api/tal/v2/exams/{eventId}/anonymous", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Returns the exam as a bare TALExamDTO rather than wrapped. The TALV3 version of this
        /// call returns the generic wrapper and also takes a skipSpecialNeeds flag.
        /// </summary>
        public Task<HttpOperationResponse<TALExamDTO>> GetExamByEventIdWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<TALExamDTO>(HttpMethod.Get, $"api/tal/v2/exams/{eventId}", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Book and PreBook take the same TALExamBookingDTO body and yield the same
        /// GenericRestResponseDTOTALExamDTOTALBookingResult; they differ only in the final path
        /// segment.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALBookingResult>> BookWithHttpMessagesAsync(int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // examBooking fills the body slot that the GETs leave null. With eventId 7, the POST
            // goes to api/tal/v2/exams/7/book.
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALBookingResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/book", xPrirobexClientAppVersion, examBooking, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Unbooking is a POST with no body, so the event id in the path is the only input apart
        /// from headers and token. Its result type is shared with UnbookPrebook.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALUnbookingResult>> UnbookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALUnbookingResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/unbook", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Same body, result type and argument order as Book; only the path ends in prebook instead
        /// of book.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALBookingResult>> PreBookWithHttpMessagesAsync(int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALBookingResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/prebook", xPrirobexClientAppVersion, examBooking, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Removes a prebooking through the nested prebook/unbook path, so eventId 42 gives
        /// api/tal/v2/exams/42/prebook/unbook. Like Unbook, it sends no body.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALUnbookingResult>> UnbookPrebookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALUnbookingResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/prebook/unbook", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Books a computer with a bodiless POST to computer/book; the event id in the path is all
        /// the request carries besides headers and token.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALComputerBookingResult>> ComputerBookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALComputerBookingResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/computer/book", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Mirrors ComputerBook with computer/unbook and its own
        /// GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult type.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult>> ComputerUnbookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/computer/unbook", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Reads special needs tied to the user through me/special_needs, with no event id
        /// involved, unlike the per-exam read below.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALSpecialNeedTerminObject>> GetMySpecialNeedsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALSpecialNeedTerminObject>(HttpMethod.Get, "api/tal/v2/exams/me/special_needs", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Shares its path with SaveSpecialNeedsForExam; the two differ only in the verb, GET here
        /// and POST there, and in the body the save sends.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamSpecialNeedDTOObject>> GetSpecialNeedsForExamWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamSpecialNeedDTOObject>(HttpMethod.Get, $"api/tal/v2/exams/{eventId}/special_needs", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Sends the TALSaveExamSpecialNeedsDTO as the POST body to the same eventId/special_needs
        /// path that GetSpecialNeedsForExam reads from.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>> SaveSpecialNeedsForExamWithHttpMessagesAsync(int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // For eventId 5, this posts to api/tal/v2/exams/5/special_needs. The result type pairs
            // the exam DTO with a save result rather than returning the saved list.
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>(HttpMethod.Post, $"api/tal/v2/exams/{eventId}/special_needs", xPrirobexClientAppVersion, saveExamSpecialNeedsDTO, customHeaders, cancellationToken);
        }
    }
}
