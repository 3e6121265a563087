/*
 * Turns a stored user token into backend logon tokens, signs in through ADFS, and keeps a
 * persisted queue of user tokens waiting to be revoked. Sign-in goes from an ADFS auth code to an
 * ADFS access token, then to an authorize call whose user token the token provider saves. Later
 * calls exchange that user token for a logon token. Logout queues the current user token in secure
 * storage and clears it locally, and TryRevokePendingTokensAsync later drains that queue one token
 * at a time. All reads and writes of the queue go through one static semaphore.
 */
using Prirobex.Backend;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.MobileAuth;
using Prirobex.MobileAuth.Models;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Business;

public class AuthenticationService
{
    /// <summary>
    /// Static with a count of one, so queue reads and writes from any instance run one at a time;
    /// each holder releases it in a finally block.
    /// </summary>
    private static readonly SemaphoreSlim PendingUserTokensLock = new(1);
    /// <summary>
    /// The queue is one string under this key with tokens joined by TokenSeparator, for example
    /// "a,b" after queuing a and then b.
    /// </summary>
    private const string PendingUserTokensStorageKey = "PendingRevokeUserTokens";
    private const string TokenSeparator = ",";

    private IReportUtil ReportUtil { get; }
    private IMobileAuthTokenProvider MobileAuthTokenProvider { get; }
    private ISecureStorage SecureStorage { get; }
    private MobileAuthGateway MobileAuthGateway { get; }
    private AdfsOAuthGateway AdfsOAuthGateway { get; }

    public AuthenticationService(IReportUtil reportUtil, IMobileAuthTokenProvider mobileAuthTokenProvider, ISecureStorage secureStorage, MobileAuthGateway mobileAuthGateway, AdfsOAuthGateway adfsOAuthGateway)
    {
        ReportUtil = reportUtil;
        MobileAuthTokenProvider = mobileAuthTokenProvider;
        SecureStorage = secureStorage;
        MobileAuthGateway = mobileAuthGateway;
        AdfsOAuthGateway = adfsOAuthGateway;
    }

    /// <summary>
    /// Returns null without calling the gateway when the stored user token is null or empty;
    /// otherwise returns the gateway's logon token, which may itself be null.
    /// </summary>
    public async Task<string?> GetTokenAsync(CancellationToken cancellationToken = default)
    {
        var userToken = await MobileAuthTokenProvider.GetUserTokenAsync(cancellationToken);
        if (string.IsNullOrEmpty(userToken))
        {
            return null;
        }
        var result = await MobileAuthGateway.GetLogonTokenAsync(userToken, cancellationToken);
        return result.LogonToken;
    }

    /// <summary>
    /// Returns the gateway's full TokenResult so callers can read LoggedIn; when the provider
    /// returns null it reports LoggedIn false without a gateway call.
    /// </summary>
    public async Task<TokenResult> RefreshTokenAsync(CancellationToken cancellationToken = default)
    {
        var userToken = await MobileAuthTokenProvider.GetUserTokenAsync(cancellationToken);
        if (userToken == null)
        {
            return new TokenResult
            {
                LoggedIn = false
            };
        }
        return await MobileAuthGateway.GetLogonTokenAsync(userToken, cancellationToken);
    }

    /// <summary>
    /// Exchanges the ADFS auth code for an access token, authorizes with it and saves the user
    /// token it gets back. Success needs both a response that is not forbidden and a non-empty user
    /// token; the Swedish and English error texts are passed through.
    /// </summary>
    public async Task<RequestAdfsTokenResult> RequestAdfsAccessTokenAsync(string adfsAuthCode)
    {
        var adfsTokenResult = await AdfsOAuthGateway.GetAdfsAccessTokenAsync(adfsAuthCode);
        if (adfsTokenResult.LoggedIn)
        {
            var authorizeResult = await MobileAuthGateway.AuthorizeAsync(adfsTokenResult.AccessToken!);
            await MobileAuthTokenProvider.SetUserTokenAsync(authorizeResult.UserToken!);

            return new RequestAdfsTokenResult
            {
                Success = authorizeResult.Forbidden != true && !string.IsNullOrEmpty(authorizeResult.UserToken),
                ErrorSv = authorizeResult.ErrorSv,
                ErrorEn = authorizeResult.ErrorEn,
            };
        }
        // Reached when the ADFS exchange is not logged in; nothing is stored and no error texts
        // are returned.
        await Console.Error.WriteLineAsync("Unauthorized");
        return new RequestAdfsTokenResult
        {
            Success = false
        };
    }

    /// <summary>
    /// Errors while reading or queuing the token are reported and swallowed, so the local user
    /// token is cleared in every case; the token is queued for later revocation rather than revoked
    /// here.
    /// </summary>
    public async Task LogoutAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var userToken = await MobileAuthTokenProvider.GetUserTokenAsync(cancellationToken);
            if (!string.IsNullOrEmpty(userToken))
            {
                await AddTokenToRevokeAsync(userToken, cancellationToken);
            }
        }
        catch (Exception ex)
        {
            ReportUtil.ReportException(ex);
        }
        await MobileAuthTokenProvider.ClearUserTokenAsync();
    }

    /// <summary>
    /// Appends under the lock so two concurrent read-modify-write cycles cannot overwrite each
    /// other. An empty or whitespace stored value is replaced by the token; otherwise "a" plus "b"
    /// becomes "a,b". Duplicates are not filtered.
    /// </summary>
    public async Task AddTokenToRevokeAsync(string userToken, CancellationToken cancellationToken = default)
    {
        await PendingUserTokensLock.WaitAsync(cancellationToken);
        try
        {
            var userTokens = await SecureStorage.GetAsync(PendingUserTokensStorageKey, cancellationToken);

            if (string.IsNullOrWhiteSpace(userTokens))
            {
                userTokens = userToken;
            }
            else
            {
                userTokens += TokenSeparator + userToken;
            }

            await SecureStorage.SetAsync(PendingUserTokensStorageKey, userTokens, cancellationToken);
        }
        finally
        {
            PendingUserTokensLock.Release();
        }
    }

    /// <summary>
    /// Revokes queued tokens oldest first. A token leaves storage only after RevokeAsync succeeds,
    /// so a failure is reported and rethrown with that token and the rest still queued for a later
    /// call. The lock is not held across the network call.
    /// </summary>
    public async Task TryRevokePendingTokensAsync(CancellationToken cancellationToken = default)
    {
        var tokenToRevoke = await GetNextTokenToRevokeFromStorageAsync(cancellationToken);

        while (!string.IsNullOrEmpty(tokenToRevoke))
        {
            Console.WriteLine("TryRevokePendingTokens: Trying to revoke token...");
            try
            {
                await MobileAuthGateway.RevokeAsync(tokenToRevoke, cancellationToken);
            }
            catch (Exception ex)
            {
                ReportUtil.ReportException(ex);
                throw;
            }

            var hasMore = await RemoveRevokedTokenAsync(tokenToRevoke, cancellationToken);
            if (hasMore)
            {
                tokenToRevoke = await GetNextTokenToRevokeFromStorageAsync(cancellationToken);
            }
            else
            {
                tokenToRevoke = null;
            }
        }
    }

    private async Task<string?> GetNextTokenToRevokeFromStorageAsync(CancellationToken cancellationToken)
    {
        string? tokenToRevoke = null;
        await PendingUserTokensLock.WaitAsync(cancellationToken);
        try
        {
            var userTokens = await SecureStorage.GetAsync(PendingUserTokensStorageKey, cancellationToken);
            if (!string.IsNullOrEmpty(userTokens))
            {
                // Takes the text before the first separator: "a,b" gives "a" and "a" gives "a"; a
                // missing or empty value gives null, which ends the caller's loop.
                var indexOfSeparator = userTokens.IndexOf(TokenSeparator, StringComparison.Ordinal);
                if (indexOfSeparator >= 0)
                {
                    tokenToRevoke = userTokens.Substring(0, indexOfSeparator);
                }
                else
                {
                    tokenToRevoke = userTokens;
                }
            }
        }
        finally
        {
            PendingUserTokensLock.Release();
        }

        return tokenToRevoke;
    }

    private async Task<bool> RemoveRevokedTokenAsync(string tokenToRevoke, CancellationToken cancellationToken)
    {
        var hasMore = false;
        await PendingUserTokensLock.WaitAsync(cancellationToken);
        try
        {
            var userTokens = await SecureStorage.GetAsync(PendingUserTokensStorageKey, cancellationToken);
            if (!string.IsNullOrEmpty(userTokens))
            {
                // Every entry equal to the revoked token is dropped, duplicates included, along
                // with empty entries: "a,b,a" minus "a" stores "b" and returns true. Removing the
                // last token stores an empty string.
                var pendingTokens = userTokens.Split(new[] { TokenSeparator }, StringSplitOptions.RemoveEmptyEntries);
                var newPendingTokens = pendingTokens.Where(x => !x.Equals(tokenToRevoke)).ToArray();
                Console.WriteLine($"pendingTokens:{pendingTokens.Length}, newPendingTokens: {newPendingTokens.Length}");
                hasMore = newPendingTokens.Any();
                userTokens = string.Join(TokenSeparator, newPendingTokens);
                await SecureStorage.SetAsync(PendingUserTokensStorageKey, userTokens, cancellationToken);
            }

        }
        finally
        {
            PendingUserTokensLock.Release();
        }
        return hasMore;
    }
}
