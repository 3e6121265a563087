/*
 * Exposes the student room-booking endpoints as async calls, each forwarding to the root client's
 * SendAsync with a fixed method and relative path. Reading bookings and reading one room use GET.
 * Finding rooms, booking and unbooking use POST with the DTO as the body. Book and unbook take the
 * same StudentRoomBookingDTO type and differ only in path and result type, so one object can be
 * sent to either call. The client set once in the constructor is the only state.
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
    /// StudentRoomBooking operations.
    /// </summary>
    public partial interface IStudentRoomBooking
    {
        /// <summary>
        /// Get the room bookings of current user
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomBookingDTOObject>> GetBookingsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Find rooms with their availability
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomDTOFindRoomsResult>> FindRoomsWithAvailabilityV2WithHttpMessagesAsync(FindStudentRoomsQueryV2DTO query, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get one room with its availability
        /// </summary>
        Task<HttpOperationResponse<StudentRoomDTO>> GetRoomWithAvailabilityWithHttpMessagesAsync(string roomExtId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Book a room
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult>> BookWithHttpMessagesAsync(StudentRoomBookingDTO booking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Unbook a room
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult>> UnbookWithHttpMessagesAsync(StudentRoomBookingDTO booking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// StudentRoomBooking operations, sent through the root client.
    /// </summary>
    public partial class StudentRoomBooking : IServiceOperations<PriroBexProxy>, IStudentRoomBooking
    {
        public StudentRoomBooking(PriroBexProxy client)
        {
            // A null client throws ArgumentNullException at construction, so the operations below
            // never run with a null Client.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>
        /// The root client through which each operation here is sent; it can be set only from
        /// inside the class.
        /// </summary>
        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomBookingDTOObject>> GetBookingsWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A GET with a null body and no query pairs. No user is passed as an argument, so the
            // current user is not chosen by anything in this call's own parameters.
            return Client.SendAsync<GenericRestResponseDTOStudentRoomBookingDTOObject>(HttpMethod.Get, "api/studentroombooking/bookings", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomDTOFindRoomsResult>> FindRoomsWithAvailabilityV2WithHttpMessagesAsync(FindStudentRoomsQueryV2DTO query, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A search sent as POST: the whole query object travels as the body rather than as
            // query pairs, and the route is the v2 path. Adding a filter therefore means changing
            // the DTO, not this method's signature.
            return Client.SendAsync<GenericRestResponseDTOStudentRoomDTOFindRoomsResult>(HttpMethod.Post, "api/studentroombooking/v2/rooms/find", xPrirobexClientAppVersion, query, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<StudentRoomDTO>> GetRoomWithAvailabilityWithHttpMessagesAsync(string roomExtId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // roomExtId is escaped into a single path segment; for example "B1/204" becomes
            // "B1%2F204". A null roomExtId makes Uri.EscapeDataString throw ArgumentNullException
            // before any request is made.
            return Client.SendAsync<StudentRoomDTO>(HttpMethod.Get, $"api/studentroombooking/rooms/{Uri.EscapeDataString(roomExtId)}", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult>> BookWithHttpMessagesAsync(StudentRoomBookingDTO booking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The booking object is the body, and the result type is the booking-specific one,
            // distinct from the unbook result below.
            return Client.SendAsync<GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult>(HttpMethod.Post, "api/studentroombooking/book", xPrirobexClientAppVersion, booking, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult>> UnbookWithHttpMessagesAsync(StudentRoomBookingDTO booking, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes the same body type as Book, so an object built for Book can be passed here
            // unchanged; only the path and result type differ.
            return Client.SendAsync<GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult>(HttpMethod.Post, "api/studentroombooking/unbook", xPrirobexClientAppVersion, booking, customHeaders, cancellationToken);
        }
    }
}
