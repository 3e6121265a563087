using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Backend
{
    /// <summary>
    /// Exposes the whoami endpoint.
    /// </summary>
    public interface IPublicModelGateway
    {
        /// <summary>
        /// Gets information about the current access token
        /// Cache this value if this is a call you will need often.
        /// </summary>
        /// <param name="cancellationToken">Optional cancellation token</param>
        Task<WhoamiDTO> GetWhoAmIAsync(CancellationToken cancellationToken = default);
    }
}
