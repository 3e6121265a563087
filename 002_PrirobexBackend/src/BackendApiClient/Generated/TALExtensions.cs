using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated
{
    using Models;

    /// <summary>
    /// Extension methods for TAL.
    /// </summary>
    public static class TALExtensions
    {
            /// <summary>
            /// Get exams of current user
            /// </summary>
            /// <remarks>
            /// Note that this apiendpoint is ONLY meant for PWA-templateAPP-compatibility, so it
            /// has a limited functionality. Customer apps should use
            /// "api/tal/exams/me?includeSpecialNeeds={true/false}&amp;offset={val}&amp;limit={val}"
            /// instead, which accepts query-parameters and thus allows for more flexibility
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static TALMyExamsDTO GetMyExams(
                this ITAL operations, string xPrirobexClientAppVersion)
            {
                // Blocks the calling thread until the asynchronous call finishes.
                // GetAwaiter().GetResult() rethrows the original HttpOperationException or
                // SerializationException, not an AggregateException, so callers catch the same
                // types as with the async form.
                return operations.GetMyExamsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get exams of current user
            /// </summary>
            /// <remarks>
            /// Note that this apiendpoint is ONLY meant for PWA-templateAPP-compatibility, so it
            /// has a limited functionality. Customer apps should use
            /// "api/tal/exams/me?includeSpecialNeeds={true/false}&amp;offset={val}&amp;limit={val}"
            /// instead, which accepts query-parameters and thus allows for more flexibility
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<TALMyExamsDTO> GetMyExamsAsync(
                this ITAL operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom request headers, so only the app-version header given
                // here is sent. ConfigureAwait(false) resumes off the caller's synchronization
                // context, which lets the blocking GetMyExams wait on this task without
                // deadlocking a UI thread.
                using (var _result = await operations.GetMyExamsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The using block disposes the HTTP operation response, which holds the
                    // request and response messages, as soon as the body is read. Only the
                    // deserialized body leaves this method, so status code and response headers
                    // are not available to callers of this shortcut.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get anonymous list of exams available for signup for today.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOObject GetTodaysExamsAnonymous(
                this ITAL operations, string xPrirobexClientAppVersion)
            {
                // Blocking form of GetTodaysExamsAnonymousAsync. It waits on the task, so it must
                // not be called where the awaited continuation needs the current thread.
                return operations.GetTodaysExamsAnonymousAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get anonymous list of exams available for signup for today.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetTodaysExamsAnonymousAsync(
                this ITAL operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) keeps the blocking
                // wrapper above from deadlocking on a single-threaded context.
                using (var _result = await operations.GetTodaysExamsAnonymousWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned and the response object is disposed when the block
                    // exits, so any headers the server sends are dropped here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get list of exams available for signup for today
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOObject GetTodaysExams(
                this ITAL operations, string xPrirobexClientAppVersion)
            {
                // Blocking form of GetTodaysExamsAsync, which is the signed-in counterpart of the
                // anonymous call above and returns the same response type.
                return operations.GetTodaysExamsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of exams available for signup for today
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetTodaysExamsAsync(
                this ITAL operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) keeps the blocking
                // wrapper from deadlocking on a captured context.
                using (var _result = await operations.GetTodaysExamsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response object is disposed once the body is taken, so nothing else from
                    // the HTTP exchange reaches the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get anonymous list of exams
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='courseCode'>
            /// </param>
            /// <param name='locality'>
            /// </param>
            /// <param name='date'>
            /// </param>
            /// <param name='faculty'>
            /// </param>
            /// <param name='department'>
            /// </param>
            /// <param name='courseName'>
            /// </param>
            /// <param name='offset'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOObject GetExamsAnonymousBySearch(
                this ITAL operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?))
            {
                // Passes every search filter through in declaration order. Each filter defaults to
                // null, and offset and limit to a null long?, so callers that name no filter send
                // none. When adding a parameter, keep this argument list in the same order as the
                // async signature, because several neighbouring parameters are strings and a swap
                // would still compile.
                return operations.GetExamsAnonymousBySearchAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get anonymous list of exams
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='courseCode'>
            /// </param>
            /// <param name='locality'>
            /// </param>
            /// <param name='date'>
            /// </param>
            /// <param name='faculty'>
            /// </param>
            /// <param name='department'>
            /// </param>
            /// <param name='courseName'>
            /// </param>
            /// <param name='offset'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetExamsAnonymousBySearchAsync(
                this ITAL operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The nine request arguments are followed by null custom headers and the token.
                // Positional order must match the WithHttpMessages signature exactly, since six
                // adjacent string filters would silently trade places if reordered.
                using (var _result = await operations.GetExamsAnonymousBySearchWithHttpMessagesAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized body is kept, and the response is disposed on leaving
                    // the block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get list of exams
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='courseCode'>
            /// </param>
            /// <param name='locality'>
            /// </param>
            /// <param name='date'>
            /// </param>
            /// <param name='faculty'>
            /// </param>
            /// <param name='department'>
            /// </param>
            /// <param name='courseName'>
            /// </param>
            /// <param name='offset'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOObject GetExamsBySearch(
                this ITAL operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?))
            {
                // Same argument order rule as the anonymous search: the string filters are
                // positional and interchangeable to the compiler, so their order here must match
                // GetExamsBySearchAsync.
                return operations.GetExamsBySearchAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of exams
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='courseCode'>
            /// </param>
            /// <param name='locality'>
            /// </param>
            /// <param name='date'>
            /// </param>
            /// <param name='faculty'>
            /// </param>
            /// <param name='department'>
            /// </param>
            /// <param name='courseName'>
            /// </param>
            /// <param name='offset'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetExamsBySearchAsync(
                this ITAL operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) lets the blocking form
                // above wait on this without a context deadlock.
                using (var _result = await operations.GetExamsBySearchWithHttpMessagesAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response object is disposed after the body is read, so headers and
                    // status code are not exposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get anonymous exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static TALExamDTO GetExamAnonymousByEventId(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocking form. The eventId is an int and is passed before the version header,
                // unlike the list calls, which take the header first.
                return operations.GetExamAnonymousByEventIdAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get anonymous exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<TALExamDTO> GetExamAnonymousByEventIdAsync(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. The call is awaited with
                // ConfigureAwait(false) so the synchronous wrapper can block safely.
                using (var _result = await operations.GetExamAnonymousByEventIdWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the single TALExamDTO body is returned, and the response is disposed
                    // afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static TALExamDTO GetExamByEventId(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocking form of GetExamByEventIdAsync, with the same argument order as the
                // anonymous lookup: eventId first, then the version header.
                return operations.GetExamByEventIdAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<TALExamDTO> GetExamByEventIdAsync(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) avoids resuming on the
                // caller's context.
                using (var _result = await operations.GetExamByEventIdWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed once its body has been read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Book exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALBookingResult Book(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion)
            {
                // Blocking form of BookAsync. The booking payload is passed through unchanged, and
                // any checks on it happen further down the call.
                return operations.BookAsync(eventId, examBooking, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Book exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALBookingResult> BookAsync(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Argument order is eventId, booking payload, version header, null custom headers,
                // then token. Booking, pre-booking and the two special pre-book variants share
                // this shape and result type, so reordering would compile but send the wrong
                // request.
                using (var _result = await operations.BookWithHttpMessagesAsync(eventId, examBooking, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the generic response wrapper holding the booking result. The HTTP
                    // response itself is disposed here, so a caller needing status details must
                    // call BookWithHttpMessagesAsync directly.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unbook exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALUnbookingResult Unbook(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocking form of UnbookAsync. It has no body argument, only the event id and the
                // version header.
                return operations.UnbookAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unbook exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult> UnbookAsync(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) keeps the blocking
                // wrapper from deadlocking.
                using (var _result = await operations.UnbookWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the unbooking result wrapper is returned, and the response is disposed
                    // afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Pre book exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALBookingResult PreBook(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion)
            {
                // Blocking form of PreBookAsync. It uses the same parameters and result type as
                // Book, so the method name is the only thing that selects the pre-book request.
                return operations.PreBookAsync(eventId, examBooking, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Pre book exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALBookingResult> PreBookAsync(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same positional shape as BookWithHttpMessagesAsync: eventId, payload, version
                // header, null headers, token.
                using (var _result = await operations.PreBookWithHttpMessagesAsync(eventId, examBooking, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned, and the response is disposed when the block ends.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Pre book not registered exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALBookingResult PreBookNotRegistered(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion)
            {
                // Blocking form of PreBookNotRegisteredAsync, with the same signature as PreBook.
                return operations.PreBookNotRegisteredAsync(eventId, examBooking, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Pre book not registered exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALBookingResult> PreBookNotRegisteredAsync(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same argument order as the other booking calls, with null for custom headers.
                using (var _result = await operations.PreBookNotRegisteredWithHttpMessagesAsync(eventId, examBooking, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed after its body is taken.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Pre book exam with missing prerequisites
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALBookingResult PreBookMissingPrerequisites(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion)
            {
                // Blocking form of PreBookMissingPrerequisitesAsync, with the same signature as
                // PreBook.
                return operations.PreBookMissingPrerequisitesAsync(eventId, examBooking, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Pre book exam with missing prerequisites
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='examBooking'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALBookingResult> PreBookMissingPrerequisitesAsync(
                this ITAL operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same argument order as the other booking calls, with null for custom headers.
                using (var _result = await operations.PreBookMissingPrerequisitesWithHttpMessagesAsync(eventId, examBooking, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the booking result wrapper is returned, and the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unbook pre booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALUnbookingResult UnbookPrebook(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocking form of UnbookPrebookAsync. It returns the same unbooking result type
                // as Unbook.
                return operations.UnbookPrebookAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unbook pre booking
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult> UnbookPrebookAsync(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) avoids capturing the
                // caller's context.
                using (var _result = await operations.UnbookPrebookWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed once the body has been read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get exams of current user
            /// </summary>
            /// <remarks>
            /// Note that this apiendpoint is ONLY meant for PWA-templateAPP-compatibility, so it
            /// has a limited functionality. Customer apps should use
            /// "api/tal/exams/me/special_needs" instead.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALSpecialNeedTerminObject GetMySpecialNeeds(
                this ITAL operations, string xPrirobexClientAppVersion)
            {
                // Blocking form of GetMySpecialNeedsAsync, which returns the special-needs wrapper
                // type even though the summary describes exams.
                return operations.GetMySpecialNeedsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get exams of current user
            /// </summary>
            /// <remarks>
            /// Note that this apiendpoint is ONLY meant for PWA-templateAPP-compatibility, so it
            /// has a limited functionality. Customer apps should use
            /// "api/tal/exams/me/special_needs" instead.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALSpecialNeedTerminObject> GetMySpecialNeedsAsync(
                this ITAL operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. ConfigureAwait(false) lets the synchronous
                // wrapper wait without a deadlock.
                using (var _result = await operations.GetMySpecialNeedsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned, and the response is disposed afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get special needs for exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamSpecialNeedDTOObject GetSpecialNeedsForExam(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocking form of GetSpecialNeedsForExamAsync for a single event id.
                return operations.GetSpecialNeedsForExamAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get special needs for exam
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamSpecialNeedDTOObject> GetSpecialNeedsForExamAsync(
                this ITAL operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null passes no custom headers. The task is awaited without capturing the
                // caller's context.
                using (var _result = await operations.GetSpecialNeedsForExamWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response is disposed after its body is read.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Save special needs
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='saveExamSpecialNeedsDTO'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response.
            /// </return>
            public static GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult SaveSpecialNeedsForExam(
                this ITAL operations, int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion)
            {
                // Blocking form of SaveSpecialNeedsForExamAsync. The save payload is passed
                // through unchanged.
                return operations.SaveSpecialNeedsForExamAsync(eventId, saveExamSpecialNeedsDTO, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Save special needs
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// </param>
            /// <param name='saveExamSpecialNeedsDTO'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult> SaveSpecialNeedsForExamAsync(
                this ITAL operations, int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Argument order is eventId, payload, version header, null custom headers, then
                // token, which is the same positional shape as the booking calls.
                using (var _result = await operations.SaveSpecialNeedsForExamWithHttpMessagesAsync(eventId, saveExamSpecialNeedsDTO, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the save result wrapper, and the HTTP response is disposed on
                    // leaving the block.
                    return _result.Body;
                }
            }
    }
}
