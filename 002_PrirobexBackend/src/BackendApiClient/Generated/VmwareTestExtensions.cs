namespace Prirobex.Backend.BackendApiClient.Generated
{
    using Microsoft.Rest;
    using Models;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for VmwareTest.
    /// </summary>
    public static partial class VmwareTestExtensions
    {
            /// <summary>
            /// Returns a ping object without calling WCF
            /// </summary>
            /// <remarks>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            public static PingDTO GetPingNoBackend(this IVmwareTest operations, string xPrirobexClientAppVersion)
            {
                // Blocks the calling thread until the async call completes, so calling this on a
                // UI or single-threaded synchronization context can stall that thread for the
                // whole request.
                return operations.GetPingNoBackendAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a ping object without calling WCF
            /// </summary>
            /// <remarks>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<PingDTO> GetPingNoBackendAsync(this IVmwareTest operations, string xPrirobexClientAppVersion, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passes null custom headers; the response object is disposed when the block
                // exits, so only the deserialized body outlives this method.
                using (var _result = await operations.GetPingNoBackendWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is whatever the response deserialized to, and may be null if the server
                    // sent no content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a ping object with really calling WCF. Might not work if WCF is
            /// not working.
            /// </summary>
            /// <remarks>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            public static PingDTO GetPingWithCallToWcf(this IVmwareTest operations, string xPrirobexClientAppVersion)
            {
                // Same blocking wrapper as the no-backend ping; a slow or failing downstream
                // service makes this call wait or throw on the caller's thread.
                return operations.GetPingWithCallToWcfAsync(xPrirobexClientAppVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a ping object with really calling WCF. Might not work if WCF is
            /// not working.
            /// </summary>
            /// <remarks>
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xPrirobexClientAppVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<PingDTO> GetPingWithCallToWcfAsync(this IVmwareTest operations, string xPrirobexClientAppVersion, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Custom headers are null here too; an error from the downstream call surfaces as
                // an exception from this await, not as a null body.
                using (var _result = await operations.GetPingWithCallToWcfWithHttpMessagesAsync(xPrirobexClientAppVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned after disposal of the response wrapper, which is fine because the
                    // body is already a plain deserialized object.
                    return _result.Body;
                }
            }

    }
}
