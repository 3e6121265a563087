/*
 * Resolves the app configuration in order of preference: a saved copy from the current day, then
 * the backend, then an embedded config.json. GetConfigAsync does this under a static lock, saves
 * backend copies and publishes the result to the shared ConfigWrapper. The NoBackend variants only
 * read the saved copy or the embedded file and publish nothing. A saved copy lacking campus bus
 * data gets that section from the embedded file.
 */
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Util;
using Prirobex.Data;
using System.Linq;

namespace Prirobex.Business;

public class ConfigService
{
    /// <summary>
    /// Static, so concurrent GetConfigAsync calls from any instance run one at a time instead of
    /// fetching and saving in parallel.
    /// </summary>
    private static SemaphoreSlim GetConfigLock { get; } = new SemaphoreSlim(1);
    private readonly ConfigRepository _configRepository;
    private readonly IConfigGateway _configGateway;
    private readonly ConfigMapper _configMapper;
    private readonly IClock _clock;
    private ConfigWrapper ConfigWrapper { get; }

    public ConfigService(ConfigRepository configRepository, IConfigGateway configGateway, ConfigMapper configMapper, ConfigWrapper configWrapper, IClock clock)
    {
        ConfigWrapper = configWrapper;
        _configRepository = configRepository;
        _configGateway = configGateway;
        _configMapper = configMapper;
        _clock = clock;
    }

    public async Task InitializeConfigAsync(CancellationToken cancellationToken)
    {
        await GetConfigAsync(cancellationToken);
    }

    /// <summary>
    /// Synchronous twin of GetConfigNoBackendAsync; neither contacts the backend nor updates
    /// ConfigWrapper.
    /// </summary>
    public Config GetConfigNoBackend()
    {
        Config? config = null;
        if (_configRepository.HasConfig())
        {
            config = GetSavedConfig();
        }

        config ??= GetConfigFromEmbeddedResource();

        return config;
    }

    public async Task<Config> GetConfigNoBackendAsync()
    {
        Config? config = null;
        if (_configRepository.HasConfig())
        {
            config = await GetSavedConfigAsync();
        }

        config ??= await GetConfigFromEmbeddedResourceAsync();

        return config;
    }

    public async Task<Config> GetConfigAsync(CancellationToken cancellationToken = default)
    {
        await GetConfigLock.WaitAsync(cancellationToken);
        try
        {
            Config? config = null;
            if (_configRepository.HasConfig())
            {
                config = await GetSavedConfigAsync();
                // A copy saved on the current day is returned without a backend call; an expired
                // one stays in config as the fallback used below.
                if (config != null && !IsExpired(config))
                {
                    SetConfig(config);
                    return config;
                }
            }

            // An exception here goes to the caller, and the finally block still releases the lock.
            var configDTO = await GetConfigFromBackend(cancellationToken);
            if (configDTO != null)
            {
                config = _configMapper.Map(configDTO);
                SetConfig(config);
                // Published to the wrapper before saving, so the in-memory config is current even
                // if the save throws.
                await _configRepository.SaveConfigAsync(config);
                return config;
            }

            // A stale saved copy beats the embedded file.
            if (config != null)
            {
                SetConfig(config);
                return config;
            }

            config = await GetConfigFromEmbeddedResourceAsync();
            SetConfig(config);
            return config;
        }
        finally
        {
            GetConfigLock.Release();
        }
    }

    private static Config GetConfigFromEmbeddedResource()
    {
        var configJson = EmbeddedResourceProvider.GetEmbeddedResource("config.json");
        return JsonUtil.Deserialize<Config>(configJson);
    }

    private static async Task<Config> GetConfigFromEmbeddedResourceAsync()
    {
        var configJson = await EmbeddedResourceProvider.GetEmbeddedResourceAsync("config.json");
        return await JsonUtil.DeserializeAsync<Config>(configJson);
    }

    private async Task<Backend.BackendApiClient.Generated.Models.ConfigDTO?> GetConfigFromBackend(CancellationToken cancellationToken = default)
    {
        return await _configGateway.GetConfigAsync(cancellationToken);
    }

    private Config GetSavedConfig()
    {
        var config = _configRepository.GetConfig();
        if (config == null)
        {
            return GetConfigFromEmbeddedResource();
        }

        // Check if campus bus config is present, if not: use embedded config instead
        Config? configFromEmbeddedResource = null;
        // A saved config with no campus bus section or no campuses takes the embedded file's
        // campus bus section; the rest of the saved config is kept.
        if (config.CampusBusConfig == null || config.CampusBusConfig.Campuses == null || !config.CampusBusConfig.Campuses.Any())
        {
            configFromEmbeddedResource = GetConfigFromEmbeddedResource();
            config.CampusBusConfig = configFromEmbeddedResource.CampusBusConfig;
        }

        return config;
    }

    private async Task<Config> GetSavedConfigAsync()
    {
        Config? config = await _configRepository.GetConfigAsync();
        if (config == null)
        {
            return await GetConfigFromEmbeddedResourceAsync();
        }

        // Check if campus bus config is present, if not: use embedded config instead
        Config? configFromEmbeddedResource = null;
        if (config.CampusBusConfig == null || config.CampusBusConfig.Campuses == null || !config.CampusBusConfig.Campuses.Any())
        {
            configFromEmbeddedResource = await GetConfigFromEmbeddedResourceAsync();
            config.CampusBusConfig = configFromEmbeddedResource.CampusBusConfig;
        }

        return config;
    }

    private void SetConfig(Config config)
    {
        if (config is null)
        {
            return;
        }
        ConfigWrapper.Config = config;
    }

    /// <summary>
    /// Expiry is by calendar day, not elapsed time: saved at 23:50 and checked at 00:10 the next
    /// day counts as expired, while saved at 00:10 and checked at 23:50 the same day does not.
    /// </summary>
    private bool IsExpired(BackendDataObject dataObject)
    {
        if (dataObject != null)
            return _clock.UtcNow.Date > dataObject.LastUpdated.Date;
        return true;
    }
}
