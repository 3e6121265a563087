using Prirobex.Business.Models;

namespace Prirobex.Data;

/// <summary>
/// Repository for the app settings, kept as one JSON file under the "Config" folder.
/// </summary>
public class ConfigRepository : FileSystemRepositoryBase
{
    private const string ConfigDataPath = "Config/config.json";

    public ConfigRepository(IFileSystemService fileSystemService) : base(fileSystemService)
    {
    }

    public override async Task CleanOnLogoutAsync()
    {
        // Settings are wiped on logout together with the rest of the folder, so they do not
        // survive a change of user.
        await Task.Run(() => DeleteDirectoryAtPath("Config"));
    }

    /// <summary>
    /// Specifies whether a config exists
    /// </summary>
    /// <returns></returns>
    public bool HasConfig()
    {
        return Exists(ConfigDataPath);
    }

    /// <summary>
    /// Gets the config from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public Config? GetConfig()
    {
        // Returns null when no config file exists or the file is empty.
        return GetObject<Config>(ConfigDataPath);
    }

    /// <summary>
    /// Gets the config from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<Config?> GetConfigAsync()
    {
        return await GetObjectAsync<Config>(ConfigDataPath);
    }

    /// <summary>
    /// Saves the config to the repository
    /// </summary>
    /// <returns></returns>
    public async Task SaveConfigAsync(Config config)
    {
        // Overwrites the previous config file completely.
        await SaveObjectAsync<Config>(config, ConfigDataPath);
    }
}
