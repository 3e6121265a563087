/*
 * Turns typed objects into JSON text and back, leaving storage to abstract hooks that a subclass
 * implements. Saves serialize with JsonUtil or a caller-supplied delegate, then hand the text to
 * SaveJsonObjectAsync. Loads fetch text by path and deserialize it the same way, returning default
 * when nothing comes back. Deletes delegate to the hooks, and EnumerateDbObjectsAsync streams the
 * objects found under a folder.
 */
using Prirobex.Commons.Util;

namespace Prirobex.Data;

public abstract class RepositoryBase
{   
    protected abstract bool Exists(string path);
    protected abstract Task SaveJsonObjectAsync(string jsonObject, string path, CancellationToken cancellationToken);
    protected abstract string? GetJsonObjectAtPath(string path);
    protected abstract Task<string?> GetJsonObjectAtPathAsync(string path, CancellationToken cancellationToken);
    protected abstract void DeleteJsonObjectAtPath(string path);
    protected abstract void DeleteDirectoryAtPath(string path);
    protected abstract IEnumerable<string> EnumerateDbObjectPaths(string path);
    
    /// <summary>
    /// The repositories shown implement this by deleting their own top-level folder.
    /// </summary>
    public abstract Task CleanOnLogoutAsync();

    protected async Task SaveObjectsAsync<T>(IEnumerable<ObjectPath> objectPaths, Func<object, CancellationToken, Task<string>>? serializeDelegate = null, CancellationToken cancellationToken = default)
    {
        // Objects are saved one after another, awaiting each write. A failure stops the loop,
        // leaving earlier files written and later ones untouched.
        foreach (var item in objectPaths)
        {
            await SaveObjectAsync<T>(item.Object, item.Path, serializeDelegate, cancellationToken);
        }
    }
    
    protected async Task SaveObjectAsync<T>(object @object, string path, Func<object, CancellationToken, Task<string>>? serializeDelegate = null, CancellationToken cancellationToken = default)
    {
        string json;
        if (serializeDelegate == null)
        {
            json = await JsonUtil.SerializeAsync(@object, cancellationToken);
        }
        else
        {
            json = await serializeDelegate(@object, cancellationToken);
        }
        await SaveJsonObjectAsync(json, path, cancellationToken);
    }
    
    protected async Task<T?> GetObjectAsync<T>(string path, Func<string, CancellationToken, Task<T?>>? deserializeDelegate = null, CancellationToken cancellationToken = default)
    {
        var jsonObject = await GetJsonObjectAtPathAsync(path, cancellationToken);
        // An absent file (null) and an empty file both return default, so a caller cannot tell
        // them apart; for reference types default is null.
        if (!string.IsNullOrEmpty(jsonObject))
        {
            T? returnObj;
            
            if (deserializeDelegate != null)
            {
                returnObj = await deserializeDelegate(jsonObject, cancellationToken);
            }
            else
            {
                returnObj = await JsonUtil.DeserializeAsync<T>(jsonObject, cancellationToken);
            }

            return returnObj;
        }

        return default;
    }

    protected T? GetObject<T>(string path, Func<string, T?>? deserializeDelegate = null)
    {
        var jsonObject = GetJsonObjectAtPath(path);
        if (!string.IsNullOrEmpty(jsonObject))
        {
            T? returnObj;
            
            if (deserializeDelegate != null)
            {
                returnObj = deserializeDelegate(jsonObject);
            }
            else
            {
                returnObj = JsonUtil.Deserialize<T>(jsonObject);
            }

            return returnObj;
        }

        return default;
    }
    
    protected async Task DeleteObjectAsync<T>(string path)
    {
        await Task.Run(() => DeleteObject<T>(path));
    }
    
    protected void DeleteObject<T>(string path)

    {
        DeleteJsonObjectAtPath(path);
    }
    
    protected async IAsyncEnumerable<T> EnumerateDbObjectsAsync<T>(string path, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        foreach (var filePath in EnumerateDbObjectPaths(path))
        {
            // Cancellation ends the stream quietly instead of throwing here. The token is also
            // passed to the read and deserialize calls, which may react to it themselves.
            if (cancellationToken.IsCancellationRequested)
            {
                break;
            }

            var json = await GetJsonObjectAtPathAsync(filePath, cancellationToken);
            if (!string.IsNullOrEmpty(json))
            {
                var obj = await JsonUtil.DeserializeAsync<T>(json, cancellationToken);
                {
                    // Files that are empty or deserialize to null are skipped, so the stream can
                    // hold fewer items than there are files.
                    if (obj != null)
                    {
                        yield return obj;
                    }
                }
            }
        }
    }
}
