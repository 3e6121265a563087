/*
 * Campus bus v3 operations, each a fixed GET route under api/campusbuss/v3 sent through the root
 * client's SendAsync with no query values and no body. The methods differ only in route and
 * response type: the timetable and the live buses come wrapped in result DTOs, while the config is
 * deserialised straight into its own DTO. Error statuses and unreadable bodies reach the caller as
 * the exceptions SendAsync throws.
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
    /// CampusbussV3 operations.
    /// </summary>
    public partial interface ICampusbussV3
    {
        /// <summary>
        /// Get the campus bus timetable
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result>> GetTimeTableAsyncWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the live campus buses
        /// </summary>
        Task<HttpOperationResponse<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result>> GetBusesAsyncWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Get the campus bus configuration
        /// </summary>
        Task<HttpOperationResponse<CampusBusV3ConfigDto>> GetCampusbussConfigWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// CampusbussV3 operations, sent through the root client.
    /// </summary>
    public partial class CampusbussV3 : IServiceOperations<PriroBexProxy>, ICampusbussV3
    {
        public CampusbussV3(PriroBexProxy client)
        {
            // Null is refused here, since every request goes through Client.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        /// <summary>
        /// Holds the shared root client; the BaseUri it has at call time decides where each request
        /// goes.
        /// </summary>
        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result>> GetTimeTableAsyncWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The route is relative, so with a base path of /app it resolves to
            // /app/api/campusbuss/v3/timetable rather than replacing that path.
            return Client.SendAsync<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result>(HttpMethod.Get, "api/campusbuss/v3/timetable", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result>> GetBusesAsyncWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Nothing in this class caches the result, so each call sends a new request and
            // polling means calling again.
            return Client.SendAsync<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result>(HttpMethod.Get, "api/campusbuss/v3/buses", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<CampusBusV3ConfigDto>> GetCampusbussConfigWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The config route has the same name as in the v1 group but sits under v3 and returns
            // a different DTO, so the two configs are not interchangeable.
            return Client.SendAsync<CampusBusV3ConfigDto>(HttpMethod.Get, "api/campusbuss/v3/config", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }
    }
}
