/*
 * Wraps one backend operation, the current-user identity lookup, as a thin async call through a
 * shared root client. The class keeps that client and passes the HTTP method, relative path,
 * app-version value, custom headers and cancellation token to its SendAsync method, which yields
 * the typed response.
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
    /// PublicModel operations.
    /// </summary>
    public partial interface IPublicModel
    {
        /// <summary>
        /// Get the identity of current user
        /// </summary>
        Task<HttpOperationResponse<WhoamiDTO>> GetWhoamiWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// PublicModel operations, sent through the root client.
    /// </summary>
    public partial class PublicModel : IServiceOperations<PriroBexProxy>, IPublicModel
    {
        public PublicModel(PriroBexProxy client)
        {
            // A null client throws ArgumentNullException here, so every later call can use Client
            // without its own null check.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<WhoamiDTO>> GetWhoamiWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A GET with a null body and no query pairs; WhoamiDTO is the type argument for the
            // typed response.
            return Client.SendAsync<WhoamiDTO>(HttpMethod.Get, "api/public/whoami", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }
    }
}
