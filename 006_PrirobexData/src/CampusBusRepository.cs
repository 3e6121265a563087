using Prirobex.Business.Models;

namespace Prirobex.Data;

/// <summary>
/// Repository for the campus bus timetable and configuration, both stored as JSON files under the
/// "CampusBus" folder of the local store.
/// </summary>
public class CampusBusRepository : FileSystemRepositoryBase
{
    private const string CampusBusTimetableDataPath = "CampusBus/timetable.json";
    private const string CampusBusConfigDataPath = "CampusBus/config.json";

    public CampusBusRepository(IFileSystemService fileSystemService) : base(fileSystemService)
    {
    }

    /// <summary>
    /// Deletes the whole "CampusBus" folder, so the timetable and the config are both gone after
    /// logout; a missing folder is not an error.
    /// </summary>
    public override async Task CleanOnLogoutAsync()
    {
        await Task.Run(() => DeleteDirectoryAtPath("CampusBus"));
    }

    /// <summary>
    /// Specifies whether a timetable exists
    /// </summary>
    /// <returns></returns>
    public bool HasTimetable()
    {
        // Only checks that the file is there; an empty or unreadable file still counts as existing
        // while GetTimetable returns null for an empty one.
        return Exists(CampusBusTimetableDataPath);
    }

    /// <summary>
    /// Gets the timetable from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public CampusBusTimeTable? GetTimetable()
    {
        // Reads synchronously on the calling thread; returns null when the file is missing or
        // empty.
        return GetObject<CampusBusTimeTable>(CampusBusTimetableDataPath);
    }

    /// <summary>
    /// Gets the timetable from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<CampusBusTimeTable?> GetTimetableAsync()
    {
        return await GetObjectAsync<CampusBusTimeTable>(CampusBusTimetableDataPath);
    }

    /// <summary>
    /// Saves the timetable to the repository
    /// </summary>
    /// <returns></returns>
    public async Task SaveTimetableAsync(CampusBusTimeTable timetable)
    {
        // Overwrites any earlier timetable file in full; the folder is created on first save.
        await SaveObjectAsync<CampusBusTimeTable>(timetable, CampusBusTimetableDataPath);
    }

    /// <summary>
    /// Specifies whether a campus bus configuration exists
    /// </summary>
    /// <returns></returns>
    public bool HasCampusBusConfig()
    {
        // True as soon as the file exists, even if its contents would deserialize to null.
        return Exists(CampusBusConfigDataPath);
    }

    /// <summary>
    /// Gets the campus bus configuration from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public CampusBusConfig? GetCampusBusConfig()
    {
        return GetObject<CampusBusConfig>(CampusBusConfigDataPath);
    }

    /// <summary>
    /// Gets the campus bus configuration from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<CampusBusConfig?> GetCampusBusConfigAsync()
    {
        return await GetObjectAsync<CampusBusConfig>(CampusBusConfigDataPath);
    }

    /// <summary>
    /// Saves the campus bus configuration to the repository
    /// </summary>
    /// <returns></returns>
    public async Task SaveCampusBusConfigAsync(CampusBusConfig config)
    {
        // Replaces the stored configuration file entirely rather than merging with the old one.
        await SaveObjectAsync<CampusBusConfig>(config, CampusBusConfigDataPath);
    }
}
