/*
 * Loads the app configuration from the backend through the inherited no-auth call helper, so no
 * logon token is fetched and a 401 is never followed by a token refresh. The request carries the
 * app version, a non-success status throws inside the lambda, and the call is allowed 24 seconds
 * with no retries.
 */
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Backend.Mock;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Prirobex.Backend;

/// <inheritdoc />
internal class ConfigGateway : GatewayBase, IConfigGateway
{
    /// <inheritdoc />
    public ConfigGateway(ILogger<GatewayBase> logger, IOptions<BackendApiConfig> backendApiConfigOptions, IBackendApiTokenProvider tokenProvider, IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService) : base(logger, backendApiConfigOptions, tokenProvider, appInfoService, clock, backendTestingService)
    {
    }

    /// <inheritdoc />
    public async Task<ConfigDTO> GetConfigAsync(CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallNoAuthAsync(async apiClient =>
        {
            var response = await apiClient.Config.GetConfigWithHttpMessagesAsync(AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 24, cancellationToken: cancellationToken);
        return result.Body;
    }
}
