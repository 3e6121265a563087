/*
 * Provides the hand-written doubles that the backend and business tests wire into service
 * collections. They are a settable clock, fixed device and app info, the testing overrides, a
 * token provider that counts calls, in-memory secure storage, a counting auth failure handler, a
 * silent report util and a library path under a test directory. Setup.AddConfig and Setup.Backend
 * build the configuration and a backend service provider from these doubles. Each test therefore
 * gets its own container pointed at its own loopback server.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Prirobex.Backend;
using Prirobex.Backend.Extensions;
using Prirobex.Backend.Mock;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Commons.Extensions;
using Prirobex.Data;
using Prirobex.MobileAuth;
using Prirobex.MobileAuth.Models;

namespace Prirobex.Tests.Backend;

internal sealed class FixedClock(DateTime now) : IClock
{
    /// <summary>
    /// Settable, so a test can move time forward, for example by one day, after the services are
    /// built; UtcNow and Today follow it.
    /// </summary>
    public DateTime Now { get; set; } = now;
    public DateTime UtcNow => Now.ToUniversalTime();
    public DateTime Today => Now.Date;
}

internal sealed class AppInfo : IAppInfoService
{
    public DateTime GetClientTime() => DateTime.Now;
    public string GetDeviceModelName() => "model";
    public string GetDeviceOsName() => "Android";
    public string GetDeviceOsVersion() => "14";
    public string GetDeviceOsLocale() => "sv-SE";
    public string GetAppId() => "app";
    public string GetAppName() => "Prirobex";
    public string GetAppVersion() => "1.2.3";
    public string GetAppLocale() => "sv";
}

internal sealed class Testing(string? overrideLin = null) : IBackendTestingService
{
    /// <summary>
    /// Only the LIN override can be set; the date override is always null.
    /// </summary>
    public string? OverrideLin => overrideLin;
    public string? OverrideDateString => null;
}

/// <summary>
/// Hands out Token and answers each refresh with the next queued result.
/// </summary>
internal sealed class Tokens(params TokenResult[] refreshes) : IBackendApiTokenProvider
{
    /// <summary>
    /// Refreshes come out in the order given, and a refresh beyond the queue throws from Dequeue.
    /// </summary>
    private readonly Queue<TokenResult> _refreshes = new(refreshes);
    /// <summary>
    /// Starts as "old", which the gateway tests expect in the first Authorization header.
    /// </summary>
    public string Token { get; private set; } = "old";
    public int TokenRequests { get; private set; }
    public int Refreshes { get; private set; }

    public Task<string> GetTokenAsync(CancellationToken cancellationToken = default)
    {
        // Counted so a test can prove a call never asked for the user token.
        TokenRequests++;
        return Task.FromResult(Token);
    }

    public Task<TokenResult> InvalidateAndRefreshTokenAsync(CancellationToken cancellationToken = default)
    {
        Refreshes++;
        var result = _refreshes.Dequeue();
        // The next GetTokenAsync returns the refreshed token. A logged-out result without a
        // LogonToken leaves Token null.
        Token = result.LogonToken!;
        return Task.FromResult(result);
    }

    public Task LogoutAsync(CancellationToken cancellationToken) => Task.CompletedTask;
}

/// <summary>
/// The app's secure storage: the user token and the other keys.
/// </summary>
internal sealed class Storage : IMobileAuthTokenProvider, ISecureStorage
{
    /// <summary>
    /// Public so tests can read what the services stored, such as UserToken and
    /// PendingRevokeUserTokens.
    /// </summary>
    public Dictionary<string, string?> Values { get; } = new();
    public Task<string> GetUserTokenAsync(CancellationToken cancellationToken = default) => GetAsync("UserToken", cancellationToken)!;
    public Task SetUserTokenAsync(string userToken) => SetAsync("UserToken", userToken);
    /// <summary>
    /// Clearing stores null under the key instead of removing it, so reading Values["UserToken"]
    /// after logout gives null rather than a missing key.
    /// </summary>
    public Task ClearUserTokenAsync() => SetAsync("UserToken", null);
    public Task<string?> GetAsync(string key, CancellationToken cancellationToken = default) => Task.FromResult(Values.GetValueOrDefault(key));
    public Task SetAsync(string key, string? value, CancellationToken cancellationToken = default) { Values[key] = value; return Task.CompletedTask; }
    public void Clear(string key, CancellationToken cancellationToken = default) => Values.Remove(key);
    public bool HasAndroidStorageError() => false;
}

internal sealed class FailureHandler : IMobileAuthGatewayFailureHandler
{
    public int Calls { get; private set; }
    public void OnGetLogonTokenFailed() => Calls++;
}

internal sealed class Reports : IReportUtil
{
    public void ReportException(Exception exp, Dictionary<string, string>? properties = null, Severity severity = Severity.Error, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0) { }
    public void ReportEvent(string name, Dictionary<string, string>? properties = null) { }
    /// <summary>
    /// Both helpers return new empty dictionaries and ignore their inputs.
    /// </summary>
    public Dictionary<string, string> CreateProperties(string prefix, params (string Key, object Value)[] properties) => new();
    public Dictionary<string, string> MergeProperties(params Dictionary<string, string>[] dictionaries) => new();
}

internal sealed class Library(string root) : IDocumentLibraryService
{
    public string GetLibraryCachesPath() => root;
}

/// <summary>
/// AddConfig points the backend at the server root, mobile auth under mobileauth/ and ADFS at the
/// root without its trailing slash, matching the paths SignInServer answers.
/// </summary>
internal static class Setup
{
    /// <summary>
    /// The app's configuration sections, pointed at a loopback server.
    /// </summary>
    public static IServiceCollection AddConfig(this IServiceCollection services, string baseUrl) =>
        services.AddPrirobexConfig(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["BackendApi:BaseUrl"] = baseUrl,
            ["MobileAuth:BaseUrl"] = baseUrl + "mobileauth/",
            ["Adfs:Hostname"] = baseUrl.TrimEnd('/'),
            ["Adfs:ClientId"] = "prirobex-app",
            ["Adfs:RedirectUrl"] = "prirobex://oauth/callback",
        }).Build());

    /// <summary>
    /// Builds a fresh provider on each call from the given token provider, a Testing double
    /// carrying overrideLin, and a clock fixed at build time.
    /// </summary>
    public static ServiceProvider Backend(string baseUrl, IBackendApiTokenProvider tokens, string? overrideLin = null) =>
        new ServiceCollection()
            .AddLogging()
            .AddConfig(baseUrl)
            .AddSingleton(tokens)
            .AddSingleton<IAppInfoService, AppInfo>()
            .AddSingleton<IClock>(new FixedClock(DateTime.Now))
            .AddSingleton<IBackendTestingService>(new Testing(overrideLin))
            .AddPrirobexBackend()
            .BuildServiceProvider();
}
