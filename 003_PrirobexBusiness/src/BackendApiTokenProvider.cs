/*
 * Caches the logon token from AuthenticationService in memory and asks the service again only when
 * nothing is cached.
 */
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend;
using Prirobex.MobileAuth.Models;

namespace Prirobex.Business;

public class BackendApiTokenProvider : IBackendApiTokenProvider
{
    private readonly AuthenticationService _authenticationService;

    private string? LogonToken { get; set; }

    public BackendApiTokenProvider(AuthenticationService authenticationService)
    {
        _authenticationService = authenticationService;
    }

    public async Task<string?> GetTokenAsync(CancellationToken cancellationToken = default)
    {
        // A null result is never cached, so the next call asks the service again.
        if (LogonToken is not null)
        {
            return LogonToken;
        }
        LogonToken = await _authenticationService.GetTokenAsync(cancellationToken);
        return LogonToken;
    }

    /// <summary>
    /// Clears the cache first, then stores whatever logon token the refresh returns, null included.
    /// </summary>
    public async Task<TokenResult> InvalidateAndRefreshTokenAsync(CancellationToken cancellationToken = default)
    {
        LogonToken = null;
        var refreshResult = await _authenticationService.RefreshTokenAsync(cancellationToken);
        LogonToken = refreshResult.LogonToken;
        return refreshResult;
    }

    /// <summary>
    /// Only drops the cached token; the stored user token is left untouched.
    /// </summary>
    public Task LogoutAsync(CancellationToken cancellationToken)
    {
        LogonToken = null;
        return Task.CompletedTask;
    }
}
