using Prirobex.Business.Models;

namespace Prirobex.Data;

/// <summary>
/// Repository for the user's exams, kept as one JSON file under the "Exam" folder.
/// </summary>
public class ExamRepository : FileSystemRepositoryBase
{
    private const string MyExamsPath = "Exam/myexams.json";

    public ExamRepository(IFileSystemService fileSystemService) : base(fileSystemService)
    {
    }

    public override async Task CleanOnLogoutAsync()
    {
        // Removes the whole "Exam" folder, including any file placed there besides myexams.json.
        await Task.Run(() => DeleteDirectoryAtPath("Exam"));
    }

    /// <summary>
    /// Specifies whether exams exist
    /// </summary>
    /// <returns></returns>
    public bool HasMyExams()
    {
        return Exists(MyExamsPath);
    }

    /// <summary>
    /// Gets the exams from the repository if it exists
    /// </summary>
    /// <returns></returns>
    public async Task<MyExams?> GetMyExamsAsync()
    {
        return await GetObjectAsync<MyExams>(MyExamsPath);
    }

    /// <summary>
    /// Saves the exams to the repository
    /// </summary>
    /// <returns></returns>
    public async Task SaveMyExamsAsync(MyExams myExams)
    {
        await SaveObjectAsync<MyExams>(myExams, MyExamsPath);
    }

    /// <summary>
    /// Clears the exams from the repository
    /// </summary>
    /// <returns></returns>
    public async Task ClearMyExamsAsync()
    {
        // Deleting when no file exists does nothing, so this can be called repeatedly.
        await DeleteObjectAsync<MyExams>(MyExamsPath);
    }
}
