/*
 * Asks the backend who the signed-in user is through the inherited authenticated call helper. The
 * logon token is attached, and a 401 triggers one token refresh and a second attempt. The request
 * carries the app version, any non-success status throws inside the lambda, and the timeout is 12
 * seconds with no retries.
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

internal class PublicModelGateway : GatewayBase, IPublicModelGateway
{
    public PublicModelGateway(ILogger<GatewayBase> logger, IOptions<BackendApiConfig> backendApiConfigOptions, IBackendApiTokenProvider tokenProvider, IAppInfoService appInfoService, IClock clock, IBackendTestingService backendTestingService) : base(logger, backendApiConfigOptions, tokenProvider, appInfoService, clock, backendTestingService)
    {
    }

    /// <inheritdoc />
    public async Task<WhoamiDTO> GetWhoAmIAsync(CancellationToken cancellationToken = default)
    {
        using var result = await PerformCallWithAuthenticationAsync(async apiClient =>
        {
            var response = await apiClient.PublicModel.GetWhoamiWithHttpMessagesAsync(AppInfoService.GetAppVersion(), cancellationToken: cancellationToken);
            response.Response.EnsureSuccessStatusCode();
            return response;
        }, 12, cancellationToken: cancellationToken);
        return result.Body;
    }
}
