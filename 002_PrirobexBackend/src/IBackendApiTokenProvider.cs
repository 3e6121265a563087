using System.Threading;
using System.Threading.Tasks;
using Prirobex.MobileAuth.Models;

namespace Prirobex.Backend
{
    /// <summary>
    /// Supplies the access token for backend API calls and refreshes it when needed.
    /// </summary>
    public interface IBackendApiTokenProvider
    {
        /// <summary>
        /// Gets the token from the settings storage, if there is a token.
        /// </summary>
        /// <returns>The token or null if token is missing</returns>
        Task<string> GetTokenAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Refreshes the token by signing in again
        /// </summary>
        /// <returns>The result of the token refresh</returns>
        Task<TokenResult> InvalidateAndRefreshTokenAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Logout from BackendAPI
        /// </summary>
        Task LogoutAsync(CancellationToken cancellationToken);
    }
}
