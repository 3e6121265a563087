/*
 * Signs in through AuthenticationService and BackendApiTokenProvider against a SignInServer that
 * plays both ADFS and mobile auth on a loopback server. SignIn builds a provider from the mobile
 * auth layer, in-memory storage and a counting failure handler, and returns the pieces the tests
 * inspect. The tests cover a good sign-in whose logon token is reused until refreshed, refused
 * codes, and a refused user token. They also cover the queue of user tokens waiting to be revoked
 * after logout.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Prirobex.Backend;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.MobileAuth;
using Prirobex.MobileAuth.Extensions;
using Prirobex.Tests.Backend;

namespace Prirobex.Tests.Business;

public class SignInTests
{
    /// <summary>
    /// ADFS and mobile auth on a loopback server: code "good" gives access token "at", code
    /// "outsider" one the mobile auth refuses; user tokens are issued, exchanged and revoked.
    /// </summary>
    private sealed class SignInServer : IDisposable
    {
        /// <summary>
        /// The user tokens the server currently accepts. Requests may arrive concurrently, so
        /// Handle reads and changes this set under a lock.
        /// </summary>
        private readonly HashSet<string> _userTokens = new();
        /// <summary>
        /// One counter serves user and logon tokens alike, so a good sign-in issues ut1 and the
        /// first logon token is lt2.
        /// </summary>
        private int _issued;
        public LoopbackServer Server { get; }

        public SignInServer()
        {
            Server = new LoopbackServer(Handle);
        }

        private (int, string?) Handle(LoopbackServer.Request r)
        {
            lock (_userTokens)
            {
                if (r.PathAndQuery == "/adfs/oauth2/token")
                {
                    // The ADFS token request is form-encoded. Any other grant type or client id is
                    // refused as invalid_client before the code is checked.
                    var form = System.Web.HttpUtility.ParseQueryString(r.Body);
                    return form["grant_type"] != "authorization_code" || form["client_id"] != "prirobex-app" ? (400, "{\"error\":\"invalid_client\"}")
                        : form["code"] == "good" ? (200, "{\"access_token\":\"at\",\"token_type\":\"bearer\",\"expires_in\":3600}")
                        : form["code"] == "outsider" ? (200, "{\"access_token\":\"at-outsider\"}")
                        : (400, "{\"error\":\"invalid_grant\"}");
                }
                var body = JObject.Parse(r.Body);
                switch (r.PathAndQuery)
                {
                    // Only access token "at" is authorized. Any other token gets a 403 with
                    // forbidden set and the two error texts.
                    case "/mobileauth/authorize" when (string?)body["adfsAccessToken"] == "at":
                        var userToken = "ut" + ++_issued;
                        _userTokens.Add(userToken);
                        return (200, $"{{\"userToken\":\"{userToken}\",\"forbidden\":false}}");
                    case "/mobileauth/authorize":
                        return (403, "{\"userToken\":null,\"forbidden\":true,\"errorSv\":\"Nej\",\"errorEn\":\"No\"}");
                    // A logon token is issued only for a user token still in the set, so revoked
                    // or unknown tokens fall through to 401.
                    case "/mobileauth/logontoken" when _userTokens.Contains((string)body["userToken"]!):
                        return (200, $"{{\"logonToken\":\"lt{++_issued}\"}}");
                    // Remove both checks and revokes the token, so a second revoke of the same
                    // token gets a 404.
                    case "/mobileauth/revoke" when _userTokens.Remove((string)body["userToken"]!):
                        return (204, null);
                    case "/mobileauth/revoke":
                        return (404, null);
                    default:
                        return (401, null);
                }
            }
        }

        public void Dispose() => Server.Dispose();
    }

    private static (AuthenticationService, BackendApiTokenProvider, Storage, FailureHandler) SignIn(SignInServer server)
    {
        var storage = new Storage();
        var failures = new FailureHandler();
        var services = new ServiceCollection()
            .AddConfig(server.Server.BaseUrl)
            .AddSingleton<IMobileAuthGatewayFailureHandler>(failures)
            .AddPrirobexMobileAuth()
            .AddSingleton<IMobileAuthTokenProvider>(storage)
            .AddSingleton<ISecureStorage>(storage)
            .AddSingleton<IReportUtil, Reports>()
            .AddTransient<AuthenticationService>()
            .AddSingleton<BackendApiTokenProvider>()
            .BuildServiceProvider();
        // BackendApiTokenProvider is a singleton, so repeated token calls in a test go to the same
        // instance; AuthenticationService is transient.
        return (services.GetRequiredService<AuthenticationService>(), services.GetRequiredService<BackendApiTokenProvider>(), storage, failures);
    }

    [Fact]
    public async Task SignInStoresTheUserTokenAndBackendCallsReuseOneLogonTokenUntilRefreshed()
    {
        using var server = new SignInServer();
        var (authentication, tokens, storage, _) = SignIn(server);

        // Code "good" passes ADFS and then mobile auth, which issues ut1.
        var signIn = await authentication.RequestAdfsAccessTokenAsync("good");

        Assert.True(signIn.Success);
        Assert.Equal("ut1", storage.Values["UserToken"]);
        // The second call reuses lt2. The count below shows only two logon token requests were
        // made: one here and one for the refresh.
        Assert.Equal("lt2", await tokens.GetTokenAsync());
        Assert.Equal("lt2", await tokens.GetTokenAsync());
        var refreshed = await tokens.InvalidateAndRefreshTokenAsync();
        Assert.Equal((true, "lt3"), (refreshed.LoggedIn, refreshed.LogonToken));
        Assert.Equal("lt3", await tokens.GetTokenAsync());
        Assert.Equal(2, server.Server.Requests.Count(r => r.PathAndQuery == "/mobileauth/logontoken"));
    }

    [Fact]
    public async Task RefusedSignInsFailAndARefusedUserTokenLogsTheUserOut()
    {
        using var server = new SignInServer();
        var (authentication, tokens, storage, failures) = SignIn(server);

        Assert.False((await authentication.RequestAdfsAccessTokenAsync("used-code")).Success);
        var outsider = await authentication.RequestAdfsAccessTokenAsync("outsider");
        // The English error text from the 403 body reaches the result.
        Assert.Equal((false, "No"), (outsider.Success, outsider.ErrorEn));

        // The server never issued this user token, so the logon token request gets a 401.
        await storage.SetUserTokenAsync("revoked");
        var refreshed = await tokens.InvalidateAndRefreshTokenAsync();
        // The refresh reports logged out with no logon token and calls the failure handler once.
        Assert.Equal((false, null, 1), (refreshed.LoggedIn, refreshed.LogonToken, failures.Calls));
        Assert.Null(await tokens.GetTokenAsync());
    }

    [Fact]
    public async Task LogoutQueuesTheUserTokenUntilTheServerHasRevokedIt()
    {
        using var server = new SignInServer();
        var (authentication, _, storage, _) = SignIn(server);
        await authentication.RequestAdfsAccessTokenAsync("good");

        await authentication.LogoutAsync();
        // Logout clears the stored user token and queues it under PendingRevokeUserTokens.
        Assert.Null(storage.Values["UserToken"]);
        Assert.Equal("ut1", storage.Values["PendingRevokeUserTokens"]);
        await authentication.TryRevokePendingTokensAsync();
        // After a successful revoke, the queue is stored as an empty string.
        Assert.Equal("", storage.Values["PendingRevokeUserTokens"]);

        // The server no longer knows ut1: the revoke fails and the token stays queued.
        await authentication.AddTokenToRevokeAsync("ut1");
        // The 404 from the repeated revoke surfaces as an HttpRequestException from
        // TryRevokePendingTokensAsync.
        await Assert.ThrowsAsync<HttpRequestException>(() => authentication.TryRevokePendingTokensAsync());
        Assert.Equal("ut1", storage.Values["PendingRevokeUserTokens"]);
    }
}
