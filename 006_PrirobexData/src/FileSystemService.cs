/*
 * Stores each repository object as a text file under a fixed subfolder of the library caches path
 * supplied by IDocumentLibraryService. Each method joins a caller-relative name to that root,
 * which GetDbPath recomputes on every call, so the only state held is the injected service. Reads,
 * deletes and listings treat a missing file or folder as nothing to do, while writes create the
 * file's folder first. The async remove and enumerate variants run the synchronous code on the
 * thread pool.
 */
namespace Prirobex.Data;

public class FileSystemService : IFileSystemService
{
    private readonly IDocumentLibraryService _documentLibraryService;

    public FileSystemService(IDocumentLibraryService documentLibraryService)
    {
        _documentLibraryService = documentLibraryService;
    }
    
    public bool ExistsInDb(string filename)
    {
        return File.Exists(Path.Combine(GetDbPath(), filename));
    }
    
    public void RemoveDbFile(string filename)
    {
        var fullPath = Path.Combine(GetDbPath(), filename);
        // Deleting only when the file is present makes a missing file a silent no-op rather than
        // an error.
        if (File.Exists(fullPath))
        {
            File.Delete(fullPath);
        }
    }

    public IEnumerable<string> EnumerateDbFiles(string path)
    {
        return EnumerateDbFiles(path, null);
    }

    public IEnumerable<string> EnumerateDbFiles(string path, string? pattern)
    {
        var folderPath = Path.Combine(GetDbPath(), path);
        if (Directory.Exists(folderPath))
        {
            if (pattern != null)
            {
                // Results are the relative path joined with each file name. For example, Exam and
                // a.json give Exam/a.json on a platform that uses '/'. These results can be passed
                // back to the Load methods.
                return new DirectoryInfo(folderPath).EnumerateFiles(searchPattern: pattern)
                    .Select(x => Path.Combine(path, x.Name));
            }
            return new DirectoryInfo(folderPath).EnumerateFiles()
                .Select(x => Path.Combine(path, x.Name));
        }

        // A missing folder yields an empty list, never null.
        return new List<string>();
    }
    
    public async Task SaveToDbAsync(string filename, string data, CancellationToken cancellationToken)
    {
        var path = Path.Combine(GetDbPath(), filename);
        // For a nested name such as CampusBus/config.json this is the CampusBus folder under the
        // root. It is created first because WriteAllTextAsync does not create folders.
        var folder = Path.GetDirectoryName(path);
        if (folder != null && !Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
        }
        await File.WriteAllTextAsync(path, data, cancellationToken);
    }

    public string? LoadFromDb(string filename)
    {
        var path = Path.Combine(GetDbPath(), filename);
        if (File.Exists(path))
        {
            return File.ReadAllText(path);
        }

        return null;
    }
    
    public async Task<string?> LoadFromDbAsync(string filename, CancellationToken cancellationToken)
    {
        var path = Path.Combine(GetDbPath(), filename);
        if (File.Exists(path))
        {
            return await File.ReadAllTextAsync(path, cancellationToken);
        }

        return null;
    }
    
    public async Task RemoveDbFileAsync(string filename)
    {
        await Task.Run(() => RemoveDbFile(filename));
    }

    public async Task<IEnumerable<string>> EnumerateDbFilesAsync(string path)
    {
        return await Task.Run(() => EnumerateDbFiles(path));
    }

    public async Task<IEnumerable<string>> EnumerateDbFilesAsync(string path, string? pattern)
    {
        return await Task.Run(() => EnumerateDbFiles(path, pattern));
    }

    public void DeleteDbDirectoryAtPath(string path)
    {
        var folderPath = Path.Combine(GetDbPath(), path);
        if (Directory.Exists(folderPath))
        {
            Directory.Delete(folderPath, recursive: true);
        }
    }

    private string GetDbPath()
    {        
        // The root is created on demand, so any call, even a plain read or existence check, may
        // create this folder.
        var libraryCachesPath = Path.Combine(_documentLibraryService.GetLibraryCachesPath(), "jsonDb2023");
        if (!Directory.Exists(libraryCachesPath))
        {
            Directory.CreateDirectory(libraryCachesPath);
        }

        return libraryCachesPath;
    }
}
