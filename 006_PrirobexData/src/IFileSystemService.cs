/*
 * These are the relative-name file operations that FileSystemRepositoryBase forwards to.
 * FileSystemService implements them against a root folder, returning null from the Load methods
 * for absent files and empty sequences for absent folders.
 */
namespace Prirobex.Data;

public interface IFileSystemService
{
    bool ExistsInDb(string filename);
    void RemoveDbFile(string filename);
    IEnumerable<string> EnumerateDbFiles(string path);
    IEnumerable<string> EnumerateDbFiles(string path, string? pattern);
    void DeleteDbDirectoryAtPath(string path);

    Task SaveToDbAsync(string filename, string data, CancellationToken cancellationToken);
    string? LoadFromDb(string filename);
    Task<string?> LoadFromDbAsync(string filename, CancellationToken cancellationToken);
    Task RemoveDbFileAsync(string filename);
    Task<IEnumerable<string>> EnumerateDbFilesAsync(string path);
    Task<IEnumerable<string>> EnumerateDbFilesAsync(string path, string? pattern);
}
