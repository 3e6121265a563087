/*
 * Checks ScheduleRepository, which writes through FileSystemService into a fresh temporary folder
 * for each test instance. It must report no saved criteria at first, read back the criteria it
 * saved, and report none after CleanOnLogoutAsync. Dispose deletes the folder.
 */
using Prirobex.Business.Models;
using Prirobex.Data;

namespace Prirobex.Tests.Data;

public class RepositoryTests : IDisposable
{
    /// <summary>
    /// The GUID in N format (32 hex digits, no dashes) keeps test instances running in parallel
    /// from sharing a folder.
    /// </summary>
    private readonly string _root = Path.Combine(Path.GetTempPath(), "prirobex-tests-" + Guid.NewGuid().ToString("N"));

    private sealed class Library(string root) : IDocumentLibraryService
    {
        public string GetLibraryCachesPath() => root;
    }

    public void Dispose()
    {
        if (Directory.Exists(_root)) Directory.Delete(_root, true);
    }

    [Fact]
    public async Task SavedScheduleCriteriaAreReadBackAndWipedOnLogout()
    {
        var repository = new ScheduleRepository(new FileSystemService(new Library(_root)));
        Assert.False(repository.HasMyScheduleCriteria());

        await repository.SaveMyScheduleCriteriaAsync(new MyScheduleCriteria { LastUpdated = DateTime.Now, ICalUrl = "key-1" });

        Assert.True(repository.HasMyScheduleCriteria());
        Assert.Equal("key-1", (await repository.GetMyScheduleCriteriaAsync())!.ICalUrl);

        await repository.CleanOnLogoutAsync();
        Assert.False(repository.HasMyScheduleCriteria());
    }
}
