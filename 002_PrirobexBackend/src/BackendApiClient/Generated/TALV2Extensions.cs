namespace Prirobex.Backend.BackendApiClient.Generated
{
    using Models;
    using Microsoft.Rest;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for TALV2.
    /// </summary>
    public static partial class TALV2Extensions
    {
            /// <summary>
            /// Get the exams that the authenticated user is enrolled for
            /// </summary>
            /// <remarks>
            /// This resource will list all exams for which the authenticated student is
            /// enrolled. Auth token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static TALMyExamsV2DTO GetMyExams(this ITALV2 operations, string xPrirobexClientAppVersion)
            {
                // Blocks the calling thread until the request completes. GetAwaiter().GetResult()
                // rethrows the original exception, not an AggregateException, so callers catch the
                // same exception types as with the async form. This wrapper takes no cancellation
                // token, so the call cannot be cancelled from here.
                return operations.GetMyExamsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the exams that the authenticated user is enrolled for
            /// </summary>
            /// <remarks>
            /// This resource will list all exams for which the authenticated student is
            /// enrolled. Auth token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<TALMyExamsV2DTO> GetMyExamsAsync(this ITALV2 operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context. The synchronous GetMyExams blocks on this task. If the continuation had
                // to return to a context that the blocked thread holds, neither side could
                // progress.
                using (var _result = await operations.GetMyExamsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response wrapper, and the
                    // caller receives only this deserialized object. Once the block exits, the raw
                    // HTTP request and response are disposed and can no longer be reached.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get notifications for the user
            /// </summary>
            /// <remarks>
            /// This resource will list all notifications for the user.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOObject GetNotifications(this ITALV2 operations, string xPrirobexClientAppVersion)
            {
                // Synchronous form of GetNotificationsAsync that blocks on the task. Exceptions
                // surface unwrapped through GetResult(), and the request runs with the default,
                // non-cancellable token.
                return operations.GetNotificationsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get notifications for the user
            /// </summary>
            /// <remarks>
            /// This resource will list all notifications for the user.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetNotificationsAsync(this ITALV2 operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Passing null for the custom headers means no extra headers are added beyond the
                // app version header. ConfigureAwait(false) lets the blocking GetNotifications
                // wrapper wait without needing the caller's context back.
                using (var _result = await operations.GetNotificationsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response wrapper is disposed when this block exits, so only the
                    // deserialized body escapes to the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get all exams held this day
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that will be held today.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOObject GetTodaysExamsAnonymous(this ITALV2 operations, string xPrirobexClientAppVersion)
            {
                // Blocks until the anonymous today's-exams request finishes. Failures are rethrown
                // as the original exception type, and the call cannot be cancelled.
                return operations.GetTodaysExamsAnonymousAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all exams held this day
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that will be held today.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetTodaysExamsAnonymousAsync(this ITALV2 operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // This anonymous variant goes through its own WithHttpMessages method, separate
                // from GetTodaysExams. Keep the two paired when editing so each caller reaches the
                // endpoint it expects. ConfigureAwait(false) prevents a deadlock when the sync
                // wrapper blocks.
                using (var _result = await operations.GetTodaysExamsAnonymousWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body is returned, and the HTTP messages are released by the using
                    // block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get all exams held this day
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that will be held today. Returns only
            /// events and exams the authenticated user is entitled to.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOObject GetTodaysExams(this ITALV2 operations, string xPrirobexClientAppVersion)
            {
                // Synchronous wrapper that blocks on GetTodaysExamsAsync with no cancellation.
                // Exceptions are rethrown unwrapped.
                return operations.GetTodaysExamsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all exams held this day
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that will be held today. Returns only
            /// events and exams the authenticated user is entitled to.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetTodaysExamsAsync(this ITALV2 operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // This authenticated variant has the same signature as the anonymous one but calls
                // a different operation. Swapping the two would compile without error yet return a
                // differently filtered list. No custom headers are added.
                using (var _result = await operations.GetTodaysExamsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is taken before the response is disposed at the end of the block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search exams using the specified parameters
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that are open for booking and whose
            /// description match the given courseCode. Exams that the user is already
            /// enrolled for will not be included. Returns only events and exams the
            /// authenticated user is entitled to.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='courseCode'>
            /// Course code of the exams
            /// </param>
            /// <param name='locality'>
            /// Locality.
            /// Leave out the locality parameter or supply it the value all to list exams
            /// from all localities.
            /// </param>
            /// <param name='date'>
            /// Only list exams after this data on format 2012-09-25'. Supply today to list
            /// exams with todays date.
            /// </param>
            /// <param name='faculty'>
            /// Faculty of the exam's administrator
            /// </param>
            /// <param name='department'>
            /// Department of the exam's administrator
            /// </param>
            /// <param name='courseName'>
            /// Course name of the exams
            /// </param>
            /// <param name='offset'>
            /// Exam list offset
            /// </param>
            /// <param name='limit'>
            /// Exam list limit
            /// </param>
            public static GenericRestResponseDTOTALExamDTOObject GetExamsAnonymousBySearch(this ITALV2 operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?))
            {
                // Forwards every optional filter unchanged, so anything left at its default
                // reaches the request as null. Blocks the caller and offers no cancellation.
                return operations.GetExamsAnonymousBySearchAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search exams using the specified parameters
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that are open for booking and whose
            /// description match the given courseCode. Exams that the user is already
            /// enrolled for will not be included. Returns only events and exams the
            /// authenticated user is entitled to.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='courseCode'>
            /// Course code of the exams
            /// </param>
            /// <param name='locality'>
            /// Locality.
            /// Leave out the locality parameter or supply it the value all to list exams
            /// from all localities.
            /// </param>
            /// <param name='date'>
            /// Only list exams after this data on format 2012-09-25'. Supply today to list
            /// exams with todays date.
            /// </param>
            /// <param name='faculty'>
            /// Faculty of the exam's administrator
            /// </param>
            /// <param name='department'>
            /// Department of the exam's administrator
            /// </param>
            /// <param name='courseName'>
            /// Course name of the exams
            /// </param>
            /// <param name='offset'>
            /// Exam list offset
            /// </param>
            /// <param name='limit'>
            /// Exam list limit
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetExamsAnonymousBySearchAsync(this ITALV2 operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The search arguments are passed by position, in the same order as the parameter
                // list: courseCode, locality, date, faculty, department, courseName, offset,
                // limit. Every filter is a string and offset and limit are both long?, so a
                // reordering within those groups still compiles and silently sends a value under
                // the wrong name. Unset filters stay null, and null is passed for the custom
                // headers.
                using (var _result = await operations.GetExamsAnonymousBySearchWithHttpMessagesAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns only the deserialized result. The using block disposes the
                    // underlying HTTP messages.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search exams using the specified parameters
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that are open for booking and whose
            /// description match the given courseCode. Exams that the user is already
            /// enrolled for will not be included. Returns only events and exams the
            /// authenticated user is entitled to.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='courseCode'>
            /// Course code of the exams
            /// </param>
            /// <param name='locality'>
            /// Locality.
            /// Leave out the locality parameter or supply it the value all to list exams
            /// from all localities.
            /// </param>
            /// <param name='date'>
            /// Only list exams after this data on format 2012-09-25'. Supply today to list
            /// exams with todays date.
            /// </param>
            /// <param name='faculty'>
            /// Faculty of the exam's administrator
            /// </param>
            /// <param name='department'>
            /// Department of the exam's administrator
            /// </param>
            /// <param name='courseName'>
            /// Course name of the exams
            /// </param>
            /// <param name='offset'>
            /// Exam list offset
            /// </param>
            /// <param name='limit'>
            /// Exam list limit
            /// </param>
            public static GenericRestResponseDTOTALExamDTOObject GetExamsBySearch(this ITALV2 operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?))
            {
                // Synchronous search that blocks on the async call. Optional filters pass through
                // as null when not supplied. Exceptions are rethrown unwrapped, and the call
                // cannot be cancelled.
                return operations.GetExamsBySearchAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search exams using the specified parameters
            /// </summary>
            /// <remarks>
            /// This resource will list all exams that are open for booking and whose
            /// description match the given courseCode. Exams that the user is already
            /// enrolled for will not be included. Returns only events and exams the
            /// authenticated user is entitled to.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='courseCode'>
            /// Course code of the exams
            /// </param>
            /// <param name='locality'>
            /// Locality.
            /// Leave out the locality parameter or supply it the value all to list exams
            /// from all localities.
            /// </param>
            /// <param name='date'>
            /// Only list exams after this data on format 2012-09-25'. Supply today to list
            /// exams with todays date.
            /// </param>
            /// <param name='faculty'>
            /// Faculty of the exam's administrator
            /// </param>
            /// <param name='department'>
            /// Department of the exam's administrator
            /// </param>
            /// <param name='courseName'>
            /// Course name of the exams
            /// </param>
            /// <param name='offset'>
            /// Exam list offset
            /// </param>
            /// <param name='limit'>
            /// Exam list limit
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOObject> GetExamsBySearchAsync(this ITALV2 operations, string xPrirobexClientAppVersion, string courseCode = default(string), string locality = default(string), string date = default(string), string faculty = default(string), string department = default(string), string courseName = default(string), long? offset = default(long?), long? limit = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Uses the same positional argument order as the anonymous search, so a swap among
                // the string filters or between offset and limit compiles but mislabels the query.
                // This authenticated operation is separate from GetExamsAnonymousBySearch and must
                // stay paired with this method.
                using (var _result = await operations.GetExamsBySearchWithHttpMessagesAsync(xPrirobexClientAppVersion, courseCode, locality, date, faculty, department, courseName, offset, limit, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before disposal, and nothing else from the response leaves
                    // the method.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the exam with the specified eventId
            /// </summary>
            /// <remarks>
            /// This resource will list the options for the exam with the specified eventId
            /// if the user is themselves eligable to book the exam. If not logged on, the
            /// anonymous booking result will be returned.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static TALExamDTO GetExamAnonymousByEventId(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocks until the anonymous lookup completes. The eventId is forwarded unchanged,
                // and exceptions surface with their original type.
                return operations.GetExamAnonymousByEventIdAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the exam with the specified eventId
            /// </summary>
            /// <remarks>
            /// This resource will list the options for the exam with the specified eventId
            /// if the user is themselves eligable to book the exam. If not logged on, the
            /// anonymous booking result will be returned.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<TALExamDTO> GetExamAnonymousByEventIdAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // eventId comes before the version header here, while the search methods start
                // with the version. Both of those orderings are fixed by the called method. Passes
                // no custom headers, and ConfigureAwait(false) protects the blocking wrapper.
                using (var _result = await operations.GetExamAnonymousByEventIdWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the exam body leaves this method, and the HTTP messages are disposed on
                    // exit.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the exam with the specified eventId
            /// </summary>
            /// <remarks>
            /// This resource will list the options for the exam with the specified eventId
            /// if the user is themselves eligable to book the exam.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static TALExamDTO GetExamByEventId(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Synchronous lookup by eventId. It blocks the caller, rethrows exceptions
                // unwrapped, and cannot be cancelled.
                return operations.GetExamByEventIdAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the exam with the specified eventId
            /// </summary>
            /// <remarks>
            /// This resource will list the options for the exam with the specified eventId
            /// if the user is themselves eligable to book the exam.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<TALExamDTO> GetExamByEventIdAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // This is the authenticated counterpart of GetExamAnonymousByEventIdAsync. The
                // argument lists are identical, so only the operation name decides which endpoint
                // is called.
                using (var _result = await operations.GetExamByEventIdWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is captured before the response wrapper is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Book an exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will try to book an exam with a specified eventId. Auth token
            /// must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='examBooking'>
            /// Exam booking info
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALBookingResult Book(this ITALV2 operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion)
            {
                // Blocks until the booking request finishes. Because this wrapper has no
                // cancellation token, a started booking call cannot be abandoned from here.
                return operations.BookAsync(eventId, examBooking, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Book an exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will try to book an exam with a specified eventId. Auth token
            /// must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='examBooking'>
            /// Exam booking info
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALBookingResult> BookAsync(this ITALV2 operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The booking payload is passed between eventId and the version header in the
                // order the called method expects. No custom headers are added, and the context is
                // not captured, so the blocking Book wrapper is not deadlocked.
                using (var _result = await operations.BookWithHttpMessagesAsync(eventId, examBooking, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the booking result body. The raw response is disposed when the block
                    // ends.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unbook an exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will unbook the exam with a specified eventId. Auth token must
            /// be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALUnbookingResult Unbook(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Synchronous unbook that blocks on the task, with no cancellation. Exceptions
                // propagate with their original type.
                return operations.UnbookAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unbook an exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will unbook the exam with a specified eventId. Auth token must
            /// be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult> UnbookAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Unbooking sends only eventId and the version header, with no payload.
                // ConfigureAwait(false) keeps the sync Unbook wrapper from deadlocking.
                using (var _result = await operations.UnbookWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the unbooking result body is kept, and the HTTP messages are disposed
                    // on exit.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Pre-book an exam by its eventId
            /// </summary>
            /// <remarks>
            /// This will pre-book the exam with the specified exam eventId. Auth token must
            /// be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='examBooking'>
            /// Exam booking info
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALBookingResult PreBook(this ITALV2 operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion)
            {
                // Blocks the caller until the pre-booking completes. The call cannot be cancelled,
                // and failures rethrow unwrapped.
                return operations.PreBookAsync(eventId, examBooking, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Pre-book an exam by its eventId
            /// </summary>
            /// <remarks>
            /// This will pre-book the exam with the specified exam eventId. Auth token must
            /// be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='examBooking'>
            /// Exam booking info
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALBookingResult> PreBookAsync(this ITALV2 operations, int eventId, TALExamBookingDTO examBooking, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // PreBook takes the same argument shape as Book and returns the same result type,
                // so only the called operation tells the two apart. Keep this call pointing at
                // PreBookWithHttpMessagesAsync.
                using (var _result = await operations.PreBookWithHttpMessagesAsync(eventId, examBooking, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before the using block disposes the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unbook your current pre-booking by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will unbook yout pre-booking. Auth token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALUnbookingResult UnbookPrebook(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Synchronous form of UnbookPrebookAsync that blocks with no cancellation
                // available.
                return operations.UnbookPrebookAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unbook your current pre-booking by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will unbook yout pre-booking. Auth token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult> UnbookPrebookAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // This method has the same shape as Unbook and differs only in the operation
                // called, so keep the pairing exact. No custom headers are sent.
                using (var _result = await operations.UnbookPrebookWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the unbooking result body and disposes the rest of the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Book a computer exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will book the computer exam with a specified eventId. Auth
            /// token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALComputerBookingResult ComputerBook(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Blocks until the computer booking finishes. Exceptions are rethrown with their
                // original type, and the call cannot be cancelled.
                return operations.ComputerBookAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Book a computer exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will book the computer exam with a specified eventId. Auth
            /// token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALComputerBookingResult> ComputerBookAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Unlike Book and PreBook, computer booking sends no booking payload, only eventId
                // and the version header. Context capture is avoided for the blocking wrapper.
                using (var _result = await operations.ComputerBookWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the computer booking result escapes, and the HTTP messages are disposed
                    // on exit.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Unbook a computer exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will unbook the computer exam with a specified eventId. Auth
            /// token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult ComputerUnbook(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Synchronous computer unbook that blocks on the async call and takes no
                // cancellation token.
                return operations.ComputerUnbookAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Unbook a computer exam by its eventId
            /// </summary>
            /// <remarks>
            /// This resource will unbook the computer exam with a specified eventId. Auth
            /// token must be provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult> ComputerUnbookAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Same argument shape as ComputerBook, but the result type is the unbooking
                // result. No custom headers are added.
                using (var _result = await operations.ComputerUnbookWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is taken before the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the TAL exam special needs that the authenticated user is enrolled for in
            /// the future
            /// </summary>
            /// <remarks>
            /// This resource will list all TAL exam special needs for which the
            /// authenticated student is enrolled.  And will only return current and future
            /// exams Auth token must be provided.  If the logged on user does not have any
            /// TAL exams registered an empty list will be returned.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALSpecialNeedTerminObject GetMySpecialNeeds(this ITALV2 operations, string xPrirobexClientAppVersion)
            {
                // Blocks until the special-needs list arrives. Exceptions surface unwrapped, and
                // the call cannot be cancelled.
                return operations.GetMySpecialNeedsAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the TAL exam special needs that the authenticated user is enrolled for in
            /// the future
            /// </summary>
            /// <remarks>
            /// This resource will list all TAL exam special needs for which the
            /// authenticated student is enrolled.  And will only return current and future
            /// exams Auth token must be provided.  If the logged on user does not have any
            /// TAL exams registered an empty list will be returned.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALSpecialNeedTerminObject> GetMySpecialNeedsAsync(this ITALV2 operations, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Takes no eventId, because the list covers the authenticated user.
                // ConfigureAwait(false) prevents a deadlock in the blocking GetMySpecialNeeds
                // wrapper.
                using (var _result = await operations.GetMySpecialNeedsWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the deserialized list wrapper. As the remarks state, a user with no
                    // registered exams gets an empty list, not a missing body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the TAL exam special needs for a specific TAL exam
            /// </summary>
            /// <remarks>
            /// Get the TAL exam special needs for a specific TAL exam.  Auth token must be
            /// provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamSpecialNeedDTOObject GetSpecialNeedsForExam(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion)
            {
                // Synchronous per-exam special-needs read that blocks with no cancellation.
                return operations.GetSpecialNeedsForExamAsync(eventId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the TAL exam special needs for a specific TAL exam
            /// </summary>
            /// <remarks>
            /// Get the TAL exam special needs for a specific TAL exam.  Auth token must be
            /// provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamSpecialNeedDTOObject> GetSpecialNeedsForExamAsync(this ITALV2 operations, int eventId, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Scoped to one exam by eventId, unlike GetMySpecialNeeds. No custom headers are
                // passed.
                using (var _result = await operations.GetSpecialNeedsForExamWithHttpMessagesAsync(eventId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the body leaves the method, and the HTTP messages are disposed on exit.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Save the TAL special needs for an exam
            /// </summary>
            /// <remarks>
            /// Saves TAL special needs for a specific TAL exam.  Auth token must be
            /// provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='saveExamSpecialNeedsDTO'>
            /// Save TAL special needs information for a specific TAL exam
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            public static GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult SaveSpecialNeedsForExam(this ITALV2 operations, int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion)
            {
                // Blocks the caller until the save completes. Once started, the write cannot be
                // cancelled through this wrapper, and failures rethrow with their original
                // exception type.
                return operations.SaveSpecialNeedsForExamAsync(eventId, saveExamSpecialNeedsDTO, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Save the TAL special needs for an exam
            /// </summary>
            /// <remarks>
            /// Saves TAL special needs for a specific TAL exam.  Auth token must be
            /// provided.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='eventId'>
            /// exam eventId
            /// </param>
            /// <param name='saveExamSpecialNeedsDTO'>
            /// Save TAL special needs information for a specific TAL exam
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// The current version of the app as hex-encoded double. This can be used to
            /// keep track of which version the app is running and to provide the user with
            /// an update if a current version is available.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult> SaveSpecialNeedsForExamAsync(this ITALV2 operations, int eventId, TALSaveExamSpecialNeedsDTO saveExamSpecialNeedsDTO, string xPrirobexClientAppVersion, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The save payload is passed between eventId and the version header in the order
                // the called method expects. The context is not captured, so
                // SaveSpecialNeedsForExam can block on this task safely.
                using (var _result = await operations.SaveSpecialNeedsForExamWithHttpMessagesAsync(eventId, saveExamSpecialNeedsDTO, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the save result body and disposes the underlying response.
                    return _result.Body;
                }
            }

    }
}
