/*
 * Campus bus v1 operations: each method turns its arguments into a GET route under
 * api/campusbuss/v1, plus optional query values, and hands them to the root client's SendAsync.
 * SendAsync does the HTTP work, throws on a non-success status and deserialises the body. No
 * method sends a body, and none keeps state beyond the client reference set in the constructor.
 * The departures and routes-for-stop calls take the same optional busStopPlatform, when and limit
 * values, and each of them is left out of the query when null.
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
    /// Campusbuss operations.
    /// </summary>
    public partial interface ICampusbuss
    {
        /// <summary>
        /// Get the campus bus configuration
        /// </summary>
        Task<HttpOperationResponse<CampusbussConfigDTO>> GetCampusbussConfigWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the departures from a bus stop
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOCBDepartureCampusbussResult>> GetDeparturesAsyncWithHttpMessagesAsync(int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get one route
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOCBRouteCampusbussResult>> GetRouteInformationAsyncWithHttpMessagesAsync(string routeId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the routes passing a bus stop
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOCBRouteCampusbussResult>> GetRouteInformationForBusStopAsyncWithHttpMessagesAsync(int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Campusbuss operations, sent through the root client.
    /// </summary>
    public partial class Campusbuss : IServiceOperations<PriroBexProxy>, ICampusbuss
    {
        public Campusbuss(PriroBexProxy client)
        {
            // A null client fails here at construction rather than on the first request, since
            // every method below dereferences Client.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>
        /// The same root client is shared with every other operation group, so its BaseUri,
        /// credentials and HttpClient apply to these calls too.
        /// </summary>
        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<CampusbussConfigDTO>> GetCampusbussConfigWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No query values are sent; a null app version only means the version header is left
            // off the request.
            return Client.SendAsync<CampusbussConfigDTO>(HttpMethod.Get, "api/campusbuss/v1/config", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOCBDepartureCampusbussResult>> GetDeparturesAsyncWithHttpMessagesAsync(int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // busStopId is an int and goes into the path as is, while the optional values become
            // query pairs: busStopId 12 and limit 5 with the rest null give
            // api/campusbuss/v1/busstops/12/departures?limit=5.
            return Client.SendAsync<GenericRestResponseDTOCBDepartureCampusbussResult>(HttpMethod.Get, $"api/campusbuss/v1/busstops/{busStopId}/departures", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("busStopPlatform", busStopPlatform), ("when", when), ("limit", limit));
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOCBRouteCampusbussResult>> GetRouteInformationAsyncWithHttpMessagesAsync(string routeId, string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // routeId is escaped, so a value such as A/B becomes A%2FB and stays one path segment;
            // a null routeId makes EscapeDataString throw before any request is built.
            return Client.SendAsync<GenericRestResponseDTOCBRouteCampusbussResult>(HttpMethod.Get, $"api/campusbuss/v1/routes/{Uri.EscapeDataString(routeId)}", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOCBRouteCampusbussResult>> GetRouteInformationForBusStopAsyncWithHttpMessagesAsync(int busStopId, string xPrirobexClientAppVersion, string busStopPlatform = default(string), string when = default(string), long? limit = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The query works as in the departures call, only with the routes suffix; a when
            // string is escaped but not parsed or checked here.
            return Client.SendAsync<GenericRestResponseDTOCBRouteCampusbussResult>(HttpMethod.Get, $"api/campusbuss/v1/busstops/{busStopId}/routes", xPrirobexClientAppVersion, null, customHeaders, cancellationToken, ("busStopPlatform", busStopPlatform), ("when", when), ("limit", limit));
        }
    }
}
