using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Backend
{
    /// <summary>
    /// Stores the mobile auth user token in settings storage.
    /// </summary>
    public interface IMobileAuthTokenProvider
    {
        /// <summary>
        /// Gets the token from the settings storage, if there is a token.
        /// </summary>
        /// <returns>The token or null if token is missing</returns>
        Task<string> GetUserTokenAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets the UserTokenAsync to the given token and saves it to the settings storage.
        /// </summary>
        /// <param name="userToken">token to be saved, can not be null</param>
        Task SetUserTokenAsync(string userToken);

        /// <summary>
        /// Logout from mobileAPI and clear token
        /// </summary>
        Task ClearUserTokenAsync();
    }
}
