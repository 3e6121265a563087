/*
 * Wraps the single app configuration request: a GET on api/config through the root client's
 * SendAsync, with no query values and no body. It returns the ConfigDTO deserialised from the
 * response, or throws on a non-success status.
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
    /// Config operations.
    /// </summary>
    public partial interface IConfig
    {
        /// <summary>
        /// Get the app configuration
        /// </summary>
        Task<HttpOperationResponse<ConfigDTO>> GetConfigWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Config operations, sent through the root client.
    /// </summary>
    public partial class Config : IServiceOperations<PriroBexProxy>, IConfig
    {
        public Config(PriroBexProxy client)
        {
            // A null client is refused at construction.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<ConfigDTO>> GetConfigWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // An empty response body leaves the result's Body null rather than failing, so a
            // caller can receive a success that carries no config.
            return Client.SendAsync<ConfigDTO>(HttpMethod.Get, "api/config", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }
    }
}
