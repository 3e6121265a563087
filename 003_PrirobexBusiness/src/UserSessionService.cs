/*
 * Manages the signed-in user's session: checking login, logging out with cleanup, and resolving
 * the user's id. The id is cached in user preferences and read under a static lock. On a cache
 * miss it is fetched from the backend, saved when the backend reports the user as authenticated,
 * and deleted otherwise.
 */
using Prirobex.Backend;
using Prirobex.Business.Models;
using Prirobex.Data;

namespace Prirobex.Business;

public class UserSessionService
{
    private readonly IBackendApiTokenProvider _backendApiTokenProvider;
    private readonly IMobileAuthTokenProvider _mobileAuthTokenProvider;
    private readonly IPublicModelGateway _publicModelGateway;
    private readonly AuthenticationService _authenticationService;
    private readonly UserPreferencesRepository _userPreferencesRepository;

    private readonly LogoutService _logoutService;
    private static SemaphoreSlim GetWhoAmILock { get; } = new(1);

    public UserSessionService(IBackendApiTokenProvider backendApiTokenProvider, IMobileAuthTokenProvider mobileAuthTokenProvider, IPublicModelGateway publicModelGateway, AuthenticationService authenticationService, UserPreferencesRepository userPreferencesRepository, LogoutService logoutService)
    {
        _backendApiTokenProvider = backendApiTokenProvider;
        _mobileAuthTokenProvider = mobileAuthTokenProvider;
        _publicModelGateway = publicModelGateway;
        _authenticationService = authenticationService;
        _userPreferencesRepository = userPreferencesRepository;
        _logoutService = logoutService;
    }
    public async Task LogoutAndCleanupAsync(CancellationToken cancellationToken = default)
    {
        // Each step is awaited in turn, so an exception in one step skips the steps after it and
        // leaves the repositories uncleared.
        await _backendApiTokenProvider.LogoutAsync(cancellationToken);
        await _authenticationService.LogoutAsync(cancellationToken);
        await _logoutService.CleanUpRepositoriesAsync(cancellationToken);
    }

    /// <summary>
    /// Logged in means the mobile auth provider returns a non-null user token; this call does not
    /// take a cancellation token.
    /// </summary>
    public async Task<bool> IsLoggedInAsync() => await _mobileAuthTokenProvider.GetUserTokenAsync(CancellationToken.None) != null;


    public async Task<string> GetWhoAmIAsync(CancellationToken cancellationToken = default)
    {
        await GetWhoAmILock.WaitAsync(cancellationToken);
        try
        {
            if (_userPreferencesRepository.HasWhoAmI())
            {
                WhoAmI? evdevanId = await _userPreferencesRepository.GetWhoAmIAsync();
                // An empty cached id counts as a miss and falls through to the backend.
                if (!string.IsNullOrEmpty(evdevanId?.EvdevanId))
                {
                    return evdevanId.EvdevanId;
                }
            }

            var whoAmIFromBackend = await GetWhoAmIFromBackend(cancellationToken);
            if (whoAmIFromBackend is not null)
            {
                // Only an explicit true saves the id; false or null both delete the cached id, so
                // a stale id is not served later.
                if (whoAmIFromBackend.IsAuthenticated is true)
                {
                    var whoAmI = new WhoAmI { EvdevanId = whoAmIFromBackend.LiUid };
                    await _userPreferencesRepository.SaveWhoAmIAsync(whoAmI);
                }
                else
                {
                    await _userPreferencesRepository.DeleteWhoAmIAsync();
                }
            }
            else
            {
                // A null backend reply is treated as unauthenticated and leaves the cache
                // untouched; LiUid is then null, so the method returns an empty string.
                whoAmIFromBackend = new() { IsAuthenticated = false };
            }

            return whoAmIFromBackend.LiUid ?? "";
        }
        finally
        {
            GetWhoAmILock.Release();
        }
    }

    private async Task<Prirobex.Backend.BackendApiClient.Generated.Models.WhoamiDTO> GetWhoAmIFromBackend(CancellationToken cancellationToken = default)
    {
        // When a user token exists, a backend token is requested first and its returned value is
        // not used here. The whoami call runs whether or not the user is logged in.
        if (await IsLoggedInAsync() == true)
        {
            await _backendApiTokenProvider.GetTokenAsync(cancellationToken);
        }
        return await _publicModelGateway.GetWhoAmIAsync(cancellationToken);
    }
}
