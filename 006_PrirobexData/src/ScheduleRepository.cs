using Prirobex.Business.Models;

namespace Prirobex.Data;

/// <summary>
/// Repository for schedule events and criteria, both stored under the "Schedule" folder.
/// </summary>
public class ScheduleRepository : FileSystemRepositoryBase
{
    private const string ScheduleEventsPath = "Schedule/scheduleevents.json";
    /// <summary>
    /// The criteria file name is fixed; data stored under any other name in this folder is not read
    /// here.
    /// </summary>
    private const string MyScheduleCriteriaPath = "Schedule/myschedulecriteria_v4_0_9.json";

    public ScheduleRepository(IFileSystemService fileSystemService) : base(fileSystemService)
    {
    }

    public override async Task CleanOnLogoutAsync()
    {
        // Wipes both the events and the criteria with the folder.
        await Task.Run(() => DeleteDirectoryAtPath("Schedule"));
    }

    /// <summary>
    /// Specifies whether schedule events exist
    /// </summary>
    /// <returns></returns>
    public bool HasScheduleEvents()
    {
        return Exists(ScheduleEventsPath);
    }

    /// <summary>
    /// Gets the schedule events from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<ScheduleEventList?> GetScheduleEventsAsync()
    {
        return await GetObjectAsync<ScheduleEventList>(ScheduleEventsPath);
    }

    /// <summary>
    /// Saves the schedule events to the repository
    /// </summary>
    /// <returns></returns>
    public async Task SaveScheduleEventsAsync(ScheduleEventList scheduleEvents)
    {
        await SaveObjectAsync<ScheduleEventList>(scheduleEvents, ScheduleEventsPath);
    }

    /// <summary>
    /// Clears the schedule events from the repository
    /// </summary>
    /// <returns></returns>
    public async Task ClearScheduleEventsAsync()
    {
        // Only the events file is removed; the criteria stay.
        await DeleteObjectAsync<ScheduleEventList>(ScheduleEventsPath);
    }
    
    /// <summary>
    /// Specifies whether the schedule criteria exist
    /// </summary>
    /// <returns></returns>
    public bool HasMyScheduleCriteria()
    {
        // True as soon as the file exists, even if its contents would deserialize to null.
        return Exists(MyScheduleCriteriaPath);
    }

    /// <summary>
    /// Gets the schedule criteria from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<MyScheduleCriteria?> GetMyScheduleCriteriaAsync()
    {
        return await GetObjectAsync<MyScheduleCriteria>(MyScheduleCriteriaPath);
    }

    /// <summary>
    /// Saves the schedule criteria to the repository
    /// </summary>
    /// <returns></returns>
    public async Task SaveMyScheduleCriteriaAsync(MyScheduleCriteria criteria)
    {
        // Overwrites the previous criteria file completely.
        await SaveObjectAsync<MyScheduleCriteria>(criteria, MyScheduleCriteriaPath);
    }
}
