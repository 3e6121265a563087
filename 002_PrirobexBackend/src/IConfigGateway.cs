using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Backend;

/// <summary>
/// Fetches the app configuration from the backend.
/// </summary>
public interface IConfigGateway
{
    /// <summary>
    /// Attempts to return the configuration object from backend.
    /// </summary>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<ConfigDTO> GetConfigAsync(CancellationToken cancellationToken = default);
}
