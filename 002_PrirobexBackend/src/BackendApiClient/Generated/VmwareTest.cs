/*
 * Declares the two ping operations of the vmwaretest API and implements each as a single GET
 * handed to the root client's SendAsync with a fixed relative path. Both methods share the one
 * PriroBexProxy given to the constructor. The caller's version string, custom headers and
 * cancellation token go to that client unchanged.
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
    /// VmwareTest operations.
    /// </summary>
    public partial interface IVmwareTest
    {
        /// <summary>
        /// Returns a ping object without calling WCF
        /// </summary>
        Task<HttpOperationResponse<PingDTO>> GetPingNoBackendWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a ping object after calling WCF
        /// </summary>
        Task<HttpOperationResponse<PingDTO>> GetPingWithCallToWcfWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// VmwareTest operations, sent through the root client.
    /// </summary>
    public partial class VmwareTest : IServiceOperations<PriroBexProxy>, IVmwareTest
    {
        public VmwareTest(PriroBexProxy client)
        {
            // A null client fails here, at construction, rather than on the first call.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public PriroBexProxy Client { get; private set; }

        public Task<HttpOperationResponse<PingDTO>> GetPingNoBackendWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The only things passed besides the path are the version string, custom headers and
            // token, with null in the remaining slot.
            return Client.SendAsync<PingDTO>(HttpMethod.Get, "api/vmwaretest/ping", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<PingDTO>> GetPingWithCallToWcfWithHttpMessagesAsync(string xPrirobexClientAppVersion, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is the same call as the other ping, with the path extended by /wcf.
            return Client.SendAsync<PingDTO>(HttpMethod.Get, "api/vmwaretest/ping/wcf", xPrirobexClientAppVersion, null, customHeaders, cancellationToken);
        }
    }
}
