/*
 * Exposes the exam operations under api/tal/exams, with no version segment in the path, declared
 * on ITALV3 and carried out by TALV3. Each method forwards to the shared PriroBexProxy's SendAsync
 * the same way TALV2 does and returns its task without awaiting it. Compared with TALV2, this set
 * has no anonymous, notification, today, prebook-removal or per-exam special-needs read calls. The
 * exam lookup returns the generic wrapper and can pass a skipSpecialNeeds flag, and the search
 * takes one searchQuery string with int? skip and take instead of separate filters.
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
    /// TALV3 operations.
    /// </summary>
    public partial interface ITALV3
    {
        /// <summary>
        /// Get exams of current user
        /// </summary>
        Task<HttpOperationResponse<TALMyExamsV3DTO>> GetMyExamsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamByEventIdWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, bool? skipSpecialNeeds = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Search exams
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamsBySearchWithHttpMessagesAsync(string searchQuery, string xPrirobexClientAppVersion, int? skip = default(int?), int? take = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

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
        /// Save special needs for an exam
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>> SaveSpecialNeedsForExamWithHttpMessagesAsync(int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// TALV3 operations, sent through the root client.
    /// </summary>
    public partial class TALV3 : IServiceOperations<PriroBexProxy>, ITALV3
    {
        /// <summary>
        /// Takes the same PriroBexProxy type as TALV2, so one root client can back both operation
        /// groups.
        /// </summary>
        public TALV3(PriroBexProxy client)
        {
            // A null client is rejected at construction with ArgumentNullException, so later calls
            // never reach SendAsync through a null reference.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>
        /// The setter is private, so only this class can replace the client after construction.
        /// </summary>
        public PriroBexProxy Client { get; private set; }

        /// <summary>
        /// Reads the user's exams from api/tal/exams/me as a TALMyExamsV3DTO, a different result
        /// type from TALV2's TALMyExamsV2DTO for the same kind of read.
        /// </summary>
        public Task<HttpOperationResponse<TALMyExamsV3DTO>> GetMyExamsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<TALMyExamsV3DTO>(HttpMethod.Get, "api/tal/exams/me", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Unlike TALV2's bare TALExamDTO, the exam comes back inside
        /// GenericRestResponseDTOTALExamDTOObject. skipSpecialNeeds defaults to null, leaving the
        /// choice of what to send to SendAsync.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamByEventIdWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, bool? skipSpecialNeeds = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The event id goes into the path and skipSpecialNeeds goes as a query pair. For
            // eventId 42 with skipSpecialNeeds true, this passes api/tal/exams/42 and the pair
            // ("skipSpecialNeeds", true).
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, $"api/tal/exams/{eventId}", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("skipSpecialNeeds", skipSpecialNeeds));
        }

        /// <summary>
        /// searchQuery is a required positional argument ahead of the version value, unlike the
        /// all-optional filters of the TALV2 search. Paging uses int? skip and take rather than
        /// long? offset and limit.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOObject>> GetExamsBySearchWithHttpMessagesAsync(string searchQuery, string xPrirobexClientAppVersion, int? skip = default(int?), int? take = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Pairs are passed as searchQuery, skip, take. For example, skip 40 and take 20 would
            // ask for the third page of twenty if the server treats skip as the number of items to
            // pass over.
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOObject>(HttpMethod.Get, "api/tal/exams/search", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("searchQuery", searchQuery), ("skip", skip), ("take", take));
        }

        /// <summary>
        /// Same TALExamBookingDTO body and booking result type as TALV2's Book, sent to
        /// api/tal/exams/{eventId}/book.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALBookingResult>> BookWithHttpMessagesAsync(int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALBookingResult>(HttpMethod.Post, $"api/tal/exams/{eventId}/book", xPrirobexClientAppVersion, examBooking, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Bodiless POST to api/tal/exams/{eventId}/unbook. This class has no matching call to
        /// remove a prebooking.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALUnbookingResult>> UnbookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALUnbookingResult>(HttpMethod.Post, $"api/tal/exams/{eventId}/unbook", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Shares Book's body and result type and differs only in the prebook segment.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALBookingResult>> PreBookWithHttpMessagesAsync(int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALBookingResult>(HttpMethod.Post, $"api/tal/exams/{eventId}/prebook", xPrirobexClientAppVersion, examBooking, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Bodiless POST to computer/book under the exam's path; the event id is the only request
        /// data.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALComputerBookingResult>> ComputerBookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALComputerBookingResult>(HttpMethod.Post, $"api/tal/exams/{eventId}/computer/book", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Mirrors ComputerBook, with the computer/unbook segment and the computer unbooking result
        /// type.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult>> ComputerUnbookWithHttpMessagesAsync(int eventId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult>(HttpMethod.Post, $"api/tal/exams/{eventId}/computer/unbook", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Reads from api/tal/exams/me/special_needs. It is the only special-needs read here, since
        /// per-exam reads exist only in TALV2.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALSpecialNeedTerminObject>> GetMySpecialNeedsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALSpecialNeedTerminObject>(HttpMethod.Get, "api/tal/exams/me/special_needs", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Posts the TALSaveExamSpecialNeedsDTO to api/tal/exams/{eventId}/special_needs. For
        /// eventId 5, the path is api/tal/exams/5/special_needs.
        /// </summary>
        public Task<HttpOperationResponse<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>> SaveSpecialNeedsForExamWithHttpMessagesAsync(int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendAsync<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult>(HttpMethod.Post, $"api/tal/exams/{eventId}/special_needs", xPrirobexClientAppVersion, saveExamSpecialNeedsDTO, customHeaders, cancellationToken);
        }
    }
}
