using Prirobex.Backend.BackendApiClient.Generated.Models;
using Microsoft.Rest;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Backend.BackendApiClient.Generated
{
    /// <summary>
    /// Extension methods for Campusbuss.
    /// </summary>
    public static class CampusbussExtensions
    {
            /// <summary>
            ///  The client must use this endpoint to request the configurations from
            ///  the backend, such as api keys.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            public static CampusbussConfigDTO GetCampusbussConfig(this ICampusbuss operations, string xPrirobexClientAppVersion)
            {
                // This blocks the calling thread until the request finishes. Exceptions are
                // rethrown as they are, not wrapped in an AggregateException, because
                // GetAwaiter().GetResult() is used instead of Result. There is no way to cancel
                // the call from here.
                return operations.GetCampusbussConfigAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            ///  The client must use this endpoint to request the configurations from
            ///  the backend, such as api keys.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<CampusbussConfigDTO> GetCampusbussConfigAsync(this ICampusbuss operations, string xPrirobexClientAppVersion, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) stops the continuation from resuming on the caller's
                // synchronization context. The blocking overload relies on this, because it waits
                // on this task with GetResult.
                using (var _result = await operations.GetCampusbussConfigWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned from inside the using block, so the response wrapper is
                    // disposed right after this returns. Callers get only the deserialized body
                    // and cannot reach status codes or headers afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            ///  The client must use this endpoint to request the departures from a
            ///  certain bus stop id. Since excessive queries are not allowed, there
            ///  should not be a need to specify a certain time or date.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='busStopId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='busStopPlatform'>
            /// </param>
            /// <param name='when'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            public static GenericRestResponseDTOCBDepartureCampusbussResult GetDeparturesAsync(this ICampusbuss operations, int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?))
            {
                // The blocking overload is named GetDeparturesAsync even though it is synchronous.
                // The real asynchronous method has the doubled Async suffix, so keep the pairing
                // intact if either one is renamed.
                return operations.GetDeparturesAsyncAsync(busStopId, xPrirobexClientAppVersion, busStopPlatform, when, limit).GetAwaiter().GetResult();
            }

            /// <summary>
            ///  The client must use this endpoint to request the departures from a
            ///  certain bus stop id. Since excessive queries are not allowed, there
            ///  should not be a need to specify a certain time or date.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='busStopId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='busStopPlatform'>
            /// </param>
            /// <param name='when'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOCBDepartureCampusbussResult> GetDeparturesAsyncAsync(this ICampusbuss operations, int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // busStopPlatform, when and limit are forwarded unchanged, including null. How a
                // null value is left out of the request is decided by the WithHttpMessages method,
                // not here.
                using (var _result = await operations.GetDeparturesAsyncWithHttpMessagesAsync(busStopId, xPrirobexClientAppVersion, busStopPlatform, when, limit, null, cancellationToken).ConfigureAwait(false))
                {
                    // When the departures request fails, the exception comes from the awaited call
                    // above, so this line is never reached and no partial body is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            ///  The client must use this endpoint to request the route information
            ///  according to a route id. Usually, the route id will also be required
            ///  from the departures endpoint.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='routeId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            public static GenericRestResponseDTOCBRouteCampusbussResult GetRouteInformationAsync(this ICampusbuss operations, string routeId, string xPrirobexClientAppVersion)
            {
                // GetRouteInformationAsync is synchronous despite its name and blocks until the
                // reply arrives. Use GetRouteInformationAsyncAsync from asynchronous code.
                return operations.GetRouteInformationAsyncAsync(routeId, xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            ///  The client must use this endpoint to request the route information
            ///  according to a route id. Usually, the route id will also be required
            ///  from the departures endpoint.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='routeId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOCBRouteCampusbussResult> GetRouteInformationAsyncAsync(this ICampusbuss operations, string routeId, string xPrirobexClientAppVersion, CancellationToken cancellationToken = default(CancellationToken))
            {
                // routeId is a string here, whereas bus stop ids are ints. The value from a
                // departures reply is passed through without being converted.
                using (var _result = await operations.GetRouteInformationAsyncWithHttpMessagesAsync(routeId, xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            ///  The client must use this endpoint instead if requesting the route
            ///  information according to a route id.
            ///  This endpoint will return all route informations *associated* with a
            ///   bus stop id, but for that it needs to ask the server to request
            ///   *all* departures, so that the route information can be extracted
            ///   from the server responses. If possible, the client should make an
            ///   effort to not call this endpoint too often when not required.
            ///   A common optimization would maybe be to store the bus stop's
            ///   routes when the client recieves them for the first time and to only
            ///   "partially" request the departures from the server to see which routes
            ///   are more actual and will be riding in the near future.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='busStopId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='busStopPlatform'>
            /// </param>
            /// <param name='when'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            public static GenericRestResponseDTOCBRouteCampusbussResult GetRouteInformationForBusStopAsync(this ICampusbuss operations, int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?))
            {
                // This blocking call waits for the server to collect departures before it can
                // derive the routes, so it can hold the calling thread longer than the other
                // helpers.
                return operations.GetRouteInformationForBusStopAsyncAsync(busStopId, xPrirobexClientAppVersion, busStopPlatform, when, limit).GetAwaiter().GetResult();
            }

            /// <summary>
            ///  The client must use this endpoint instead if requesting the route
            ///  information according to a route id.
            ///  This endpoint will return all route informations *associated* with a
            ///   bus stop id, but for that it needs to ask the server to request
            ///   *all* departures, so that the route information can be extracted
            ///   from the server responses. If possible, the client should make an
            ///   effort to not call this endpoint too often when not required.
            ///   A common optimization would maybe be to store the bus stop's
            ///   routes when the client recieves them for the first time and to only
            ///   "partially" request the departures from the server to see which routes
            ///   are more actual and will be riding in the near future.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='busStopId'>
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='busStopPlatform'>
            /// </param>
            /// <param name='when'>
            /// </param>
            /// <param name='limit'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GenericRestResponseDTOCBRouteCampusbussResult> GetRouteInformationForBusStopAsyncAsync(this ICampusbuss operations, int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same filters as the departures call are forwarded. This lets a caller narrow
                // the departures the server collects before the routes are extracted from them.
                using (var _result = await operations.GetRouteInformationForBusStopAsyncWithHttpMessagesAsync(busStopId, xPrirobexClientAppVersion, busStopPlatform, when, limit, null, cancellationToken).ConfigureAwait(false))
                {
                    // The route result type is shared with GetRouteInformationAsync, so callers
                    // can handle both replies the same way.
                    return _result.Body;
                }
            }
    }
}
