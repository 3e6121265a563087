/*
 * Shared plumbing for the backend gateways: each call builds its own proxy with credentials, a
 * timeout, a retry policy and client-description headers, runs a caller-supplied lambda against
 * it, logs method, URL, status and elapsed time, and disposes the proxy. There are two call paths.
 * The no-auth path uses a fixed token and lets errors propagate as thrown. The authenticated path
 * gets a logon token from the token provider. On a 401 it disposes the first proxy and asks the
 * provider to invalidate and refresh the token. If the user is still logged in, it repeats the
 * lambda once with a new proxy.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Backend.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Rest;
using Microsoft.Rest.TransientFaultHandling;

namespace Prirobex.Backend;

/// <summary>
/// Subclasses supply only the lambda, the timeout and the retry count. Every proxy lives for a
/// single call, so the headers, the client time and the testing overrides are read afresh each
/// time.
/// </summary>
internal abstract class GatewayBase
{
    /// <summary>
    /// Header names for the client description that AddLogHeaders puts on every proxy,
    /// authenticated or not.
    /// </summary>
    private const string ClientTimeKey = "X-prirobex-client-time";
    private const string ClientDeviceModelNameKey = "X-prirobex-client-device-model-name";
    private const string ClientOsNameKey = "X-prirobex-client-os-name";
    private const string ClientOsVersionKey = "X-prirobex-client-os-version";
    private const string ClientOsLocaleKey = "X-prirobex-client-os-locale";
    private const string ClientAppIdKey = "X-prirobex-client-app-id";
    private const string ClientAppNameKey = "X-prirobex-client-app-name";
    private const string ClientAppVersionKey = "X-prirobex-client-app-version";
    private const string ClientAppLocaleKey = "X-prirobex-client-app-locale";

    /// <summary>
    /// Logger is private, so only the request log lines below use it. The other dependencies are
    /// protected because subclasses read AppInfoService for the version argument of each endpoint.
    /// </summary>
    private ILogger<GatewayBase> Logger { get; }
    protected IOptions<BackendApiConfig> BackendApiConfigOptions { get; }
    protected IBackendApiTokenProvider TokenProvider { get; }
    protected IAppInfoService AppInfoService { get; }
    protected IClock Clock { get; }
    protected IBackendTestingService BackendTestingService { get; }

    protected GatewayBase(ILogger<GatewayBase> logger, IOptions<BackendApiConfig> backendApiConfigOptions, IBackendApiTokenProvider tokenProvider, IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService)
    {
        Logger = logger;
        BackendApiConfigOptions = backendApiConfigOptions;
        TokenProvider = tokenProvider;
        AppInfoService = appInfoService;
        Clock = clock;
        BackendTestingService = backendTestingService;
    }

    /// <summary>
    /// Awaits the token provider before building anything, so the authenticated path always looks
    /// up a token first. Timeout is in seconds.
    /// </summary>
    protected async Task<PriroBexProxy> CreateBackendApiClientAsync(double timeout = 30, int retryCount = 0, CancellationToken cancellationToken = default)
    {
        var token = await TokenProvider.GetTokenAsync(cancellationToken);
        return CreateBackendApiClient(token, timeout, retryCount);
    }

    /// <summary>
    /// Takes the token explicitly, which lets the retry after a 401 use the refreshed token
    /// directly instead of asking the provider again.
    /// </summary>
    protected PriroBexProxy CreateBackendApiClient(string/*?*/ logonToken, double timeout = 30, int retryCount = 0)
    {
        var baseUri = BackendApiConfigOptions.Value.BaseUrl;
        // A null token is replaced by the same fixed constant the no-auth factory uses, so the
        // proxy is always built with credentials.
        var credentials = new TokenCredentials(logonToken ?? "eyYVt83kLnvhBr8=");

        // Without a configured base URL, the proxy falls back to its default endpoint,
        // PriroBexProxy.DefaultBaseUri, which the host sets.
        var apiClient = baseUri is not null ? new PriroBexProxy(new Uri(baseUri), credentials) : new PriroBexProxy(credentials);
        AddLogHeaders(apiClient);
        // Testing overrides become default headers only when set, and only on authenticated
        // proxies. The no-auth factory below never adds them.
        if (BackendTestingService.OverrideLin is not null)
        {
            apiClient.HttpClient.DefaultRequestHeaders.Add("override_lin", BackendTestingService.OverrideLin);
        }

        if (BackendTestingService.OverrideDateString is not null)
        {
            apiClient.HttpClient.DefaultRequestHeaders.Add("override_date", BackendTestingService.OverrideDateString);
        }

        // Applies to each HTTP request sent through this proxy; for example, the default of 30
        // becomes a 30-second limit.
        apiClient.HttpClient.Timeout = TimeSpan.FromSeconds(timeout);
        // The caller's retry count goes into a Microsoft.Rest RetryPolicy typed with
        // TransientErrorIgnoreStrategy, which decides which failures qualify for another attempt.
        var retryPolicy = new RetryPolicy<TransientErrorIgnoreStrategy>(retryCount);
        apiClient.SetRetryPolicy(retryPolicy);

        return apiClient;
    }

    /// <summary>
    /// Built like the authenticated proxy but with the fixed token, no token-provider call and no
    /// testing-override headers.
    /// </summary>
    protected PriroBexProxy CreateBackendApiClientNoAuth(double timeout = 30, int retryCount = 0)
    {
        var baseUri = BackendApiConfigOptions.Value.BaseUrl;
        var credentials = new TokenCredentials("eyYVt83kLnvhBr8=");
        var apiClient = baseUri is not null ? new PriroBexProxy(new Uri(baseUri), credentials) : new PriroBexProxy(credentials);
        AddLogHeaders(apiClient);

        apiClient.HttpClient.Timeout = TimeSpan.FromSeconds(timeout);
        var retryPolicy = new RetryPolicy<TransientErrorIgnoreStrategy>(retryCount);
        apiClient.SetRetryPolicy(retryPolicy);

        return apiClient;
    }

    /// <summary>
    /// The lambda may run twice, once per proxy, so it must tolerate being repeated. Only
    /// HttpOperationException is inspected; any other exception leaves the method without logging
    /// or a token refresh.
    /// </summary>
    protected async Task<HttpOperationResponse<TResult>> PerformCallWithAuthenticationAsync<TResult>(Func<PriroBexProxy, Task<HttpOperationResponse<TResult>>> asyncCall, double timeout = 30, int retryCount = 0, CancellationToken cancellationToken = default)
    {
        {
            var apiClient = await CreateBackendApiClientAsync(timeout, retryCount, cancellationToken);

            // Set on both 401 routes, a returned response and a thrown exception, so it can be
            // rethrown if the refresh does not log the user in.
            HttpOperationException unauthorizedException;
            try
            {
                var sw = Stopwatch.StartNew();
                try
                {
                    var result = await asyncCall(apiClient);
                    LogApiRequest(result.Request, result.Response, sw);

                    // Any status other than 401 is returned as is, and the caller owns and
                    // disposes the response.
                    if (result.Response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        return result;
                    }

                    // A 401 that came back as a response is wrapped in an HttpOperationException
                    // carrying the request and response with empty content strings, so both 401
                    // routes end with one exception to rethrow.
                    unauthorizedException = new HttpOperationException($"Operation returned an invalid status code '{HttpStatusCode.Unauthorized}'") { Request = new HttpRequestMessageWrapper(result.Request, string.Empty), Response = new HttpResponseMessageWrapper(result.Response, string.Empty) };

                    // The original messages are released here because the second attempt produces
                    // new ones. This happens only on the 401 route.
                    result.Request.Dispose();
                    result.Response.Dispose();
                }
                catch (HttpOperationException ex)
                {
                    LogApiRequest(ex.Request, ex.Response, sw);

                    // Errors other than 401 propagate unchanged after being logged.
                    if (HttpStatusCode.Unauthorized != ex.Response.StatusCode)
                    {
                        throw;
                    }

                    unauthorizedException = ex;
                }
            }
            finally
            {
                // The first proxy is disposed before any refresh, whether the call returned,
                // failed or was cancelled.
                apiClient?.Dispose();
            }

            // Reached only after a 401. The provider's LoggedIn flag decides whether a second
            // attempt happens.
            var refreshResult = await TokenProvider.InvalidateAndRefreshTokenAsync(cancellationToken);
            if (refreshResult.LoggedIn)
            {
                var refreshedClient = CreateBackendApiClient(refreshResult.LogonToken, timeout, retryCount);
                try
                {
                    var sw = Stopwatch.StartNew();
                    try
                    {
                        // The second attempt's result is returned whatever its status, without
                        // another 401 check on the response.
                        var result = await asyncCall(refreshedClient);
                        LogApiRequest(result.Request, result.Response, sw);
                        return result;
                    }
                    catch (HttpOperationException ex)
                    {
                        LogApiRequest(ex.Request, ex.Response, sw);

                        // A 401 thrown on the second attempt, with a freshly refreshed token,
                        // becomes a BackendCommunicationException with cause UnexpectedHttpError
                        // and status 401. Other errors are rethrown after logging.
                        if (HttpStatusCode.Unauthorized == ex.Response.StatusCode)
                        {
                            throw new BackendCommunicationException(BackendCommunicationExceptionCauses.UnexpectedHttpError, "Unexpected Http Error 401 Unauthorized, should be logged in", HttpStatusCode.Unauthorized);
                        }

                        throw;
                    }
                }
                finally
                {
                    refreshedClient?.Dispose();
                }
            }

            // The refresh did not log the user in, so the first 401 reaches the caller, either as
            // the thrown exception or as the one built above.
            throw unauthorizedException;
        }
    }

    /// <summary>
    /// No-auth calls run once with no 401 handling. The proxy is disposed when the method returns,
    /// after the lambda has produced the response.
    /// </summary>
    protected async Task<HttpOperationResponse<TResult>> PerformCallNoAuthAsync<TResult>(Func<PriroBexProxy, Task<HttpOperationResponse<TResult>>> asyncCall, double timeout = 30, int retryCount = 0, CancellationToken cancellationToken = default)
    {
        using var apiClient = CreateBackendApiClientNoAuth(timeout, retryCount);

        // Timing covers only the lambda, not proxy construction. If the lambda throws, nothing is
        // logged here.
        var sw = Stopwatch.StartNew();
        var result = await asyncCall(apiClient);
        LogApiRequest(result.Request, result.Response, sw);
        return result;
    }

    /// <summary>
    /// Stops the stopwatch and writes one debug line; for example, a 404 logs 404 and NotFound next
    /// to the method, URL and milliseconds.
    /// </summary>
    private void LogApiRequest(HttpRequestMessage request, HttpResponseMessage response, Stopwatch sw)
    {
        sw.Stop();
        Logger.LogDebug($"{{method}} {{url}} {{statusCode}} {{statusCodeString}} {{elapsed}}ms", request.Method, request.RequestUri, (int)response.StatusCode, response.StatusCode, sw.ElapsedMilliseconds);
    }

    /// <summary>
    /// Overload for the wrapper types carried by HttpOperationException, used when the call failed
    /// with an exception.
    /// </summary>
    private void LogApiRequest(HttpRequestMessageWrapper request, HttpResponseMessageWrapper response, Stopwatch sw)
    {
        sw.Stop();
        Logger.LogDebug($"{{method}} {{url}} {{statusCode}} {{statusCodeString}} {{elapsed}}ms", request.Method, request.RequestUri, (int)response.StatusCode, response.StatusCode, sw.ElapsedMilliseconds);
    }

    private void AddLogHeaders(PriroBexProxy apiClient)
    {
        // Local client time with its UTC offset, formatted with the invariant culture so digits
        // and separators do not depend on the device locale, ending in an offset such as +02:00.
        var clientTime = Clock.Now.ToString(@"yyyy'-'MM'-'dd'T'HH':'mm':'sszzz", CultureInfo.InvariantCulture);

        AddHeader(apiClient, ClientTimeKey, clientTime);
        // Missing device or app values are sent as empty headers rather than left out.
        AddHeader(apiClient, ClientDeviceModelNameKey, AppInfoService.GetDeviceModelName() ?? "");
        AddHeader(apiClient, ClientOsNameKey, AppInfoService.GetDeviceOsName() ?? "");
        AddHeader(apiClient, ClientOsVersionKey, AppInfoService.GetDeviceOsVersion() ?? "");
        AddHeader(apiClient, ClientOsLocaleKey, AppInfoService.GetDeviceOsLocale() ?? "");
        AddHeader(apiClient, ClientAppIdKey, AppInfoService.GetAppId() ?? "");
        AddHeader(apiClient, ClientAppNameKey, AppInfoService.GetAppName() ?? "");
        AddHeader(apiClient, ClientAppVersionKey, AppInfoService.GetAppVersion() ?? "");
        AddHeader(apiClient, ClientAppLocaleKey, AppInfoService.GetAppLocale() ?? "");
    }

    /// <summary>
    /// Replaces any existing value instead of appending a second one, so each header appears once
    /// per proxy.
    /// </summary>
    private static void AddHeader(PriroBexProxy apiClient, string headerKey, string/*?*/ headerValue)
    {
        if (headerValue is null)
        {
            return;
        }

        if (apiClient.HttpClient.DefaultRequestHeaders.Contains(headerKey))
        {
            apiClient.HttpClient.DefaultRequestHeaders.Remove(headerKey);
        }

        // TryAddWithoutValidation skips the header-format checks, so values such as device names
        // with unusual characters are added without throwing.
        apiClient.HttpClient.DefaultRequestHeaders.TryAddWithoutValidation(headerKey, headerValue);
    }
}
