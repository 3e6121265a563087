using Prirobex.Business.Models;

namespace Prirobex.Data;

/// <summary>
/// Repository for the signed-in user's identity, kept in "User/whoami.json".
/// </summary>
public class UserPreferencesRepository : FileSystemRepositoryBase
{
    private const string WhoAmIDataPath = "User/whoami.json";

    public UserPreferencesRepository(IFileSystemService fileSystemService) : base(fileSystemService)
    {
    }

    public override async Task CleanOnLogoutAsync()
    {
        // Deletes the identity together with anything else in the "User" folder, so no user data
        // survives logout.
        await Task.Run(() => DeleteDirectoryAtPath("User"));
    }

    /// <summary>
    /// Specifies whether the WhoAmI info exists 
    /// </summary>
    /// <returns></returns>
    public bool HasWhoAmI()
    {
        return Exists(WhoAmIDataPath);
    }

    /// <summary>
    /// Gets the WhoAmI info from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<WhoAmI?> GetWhoAmIAsync()
    {
        return await GetObjectAsync<WhoAmI>(WhoAmIDataPath);
    }
    
    /// <summary>
    /// Saves the WhoAmI info to the repository
    /// </summary>
    /// <param name="whoAmI"></param>
    /// <returns></returns>
    public async Task SaveWhoAmIAsync(WhoAmI whoAmI)
    {
        await SaveObjectAsync<WhoAmI>(whoAmI, WhoAmIDataPath);
    }
    
    /// <summary>
    /// Deletes (clears) the WhoAmI info from the repository
    /// </summary>
    /// <returns></returns>
    public async Task DeleteWhoAmIAsync()
    {
        // Removes only the identity file and does nothing when none exists.
        await DeleteObjectAsync<WhoAmI>(WhoAmIDataPath);
    }
}
