/*
 * Binds the abstract storage hooks of RepositoryBase to an IFileSystemService. Every JSON read,
 * write, delete and listing in a derived repository becomes a call on files under that service's
 * root. Relative paths are passed through unchanged.
 */
namespace Prirobex.Data;

public abstract class FileSystemRepositoryBase : RepositoryBase
{
    /// <summary>
    /// Injected once through the constructor. Every override below forwards to it with the same
    /// relative path and adds no checks of its own.
    /// </summary>
    private readonly IFileSystemService _fileSystemService;

    // Disable the possibility to create instances for classes of this type or classes derived from this type outside of 
    // the assembly where this type is located
    internal FileSystemRepositoryBase(IFileSystemService fileSystemService)
    {
        _fileSystemService = fileSystemService;
    }
    
    protected override bool Exists(string path)
    {
        return _fileSystemService.ExistsInDb(path);
    }
    
    protected override async Task SaveJsonObjectAsync(string jsonObject, string path, CancellationToken cancellationToken)
    {
        await _fileSystemService.SaveToDbAsync(path, jsonObject, cancellationToken);
    }
    
    protected override string? GetJsonObjectAtPath(string path)
    {
        return _fileSystemService.LoadFromDb(path);
    }

    protected override async Task<string?> GetJsonObjectAtPathAsync(string path, CancellationToken cancellationToken)
    {
       return await _fileSystemService.LoadFromDbAsync(path, cancellationToken);
    }

    protected override void DeleteJsonObjectAtPath(string path)
    {
        _fileSystemService.RemoveDbFile(path);
    }
    
    /// <summary>
    /// The returned paths are relative to the root, so they can be handed straight back to
    /// GetJsonObjectAtPathAsync.
    /// </summary>
    protected override IEnumerable<string> EnumerateDbObjectPaths(string path)
    {
        return _fileSystemService.EnumerateDbFiles(path);
    }

    protected override void DeleteDirectoryAtPath(string path)
    {
        _fileSystemService.DeleteDbDirectoryAtPath(path);
    }
}
