// Stand-in for the app's Android legacy secure store (the pre-MAUI token store the app migrates
// from): a device that never had the old app, so the store starts empty and there is nothing to
// migrate. Entries are UTF-8 bytes under their key.
using System.Text;
using Prirobex.Business;

namespace Prirobex.Platforms.Android.Business;

public class LegacySecureStorageService_Host : LegacySecureStorageServiceBase
{
    readonly Dictionary<string, byte[]> _entries = new();

    public override byte[]? Retrieve(string key)
    {
        lock (_entries)
        {
            return _entries.TryGetValue(key, out var value) ? value : null;
        }
    }

    public override string? RetrieveString(string key)
    {
        var value = Retrieve(key);
        return value is null ? null : Encoding.UTF8.GetString(value);
    }

    public override void Delete(string key)
    {
        lock (_entries)
        {
            _entries.Remove(key);
        }
    }

    public override bool Contains(string key)
    {
        lock (_entries)
        {
            return _entries.ContainsKey(key);
        }
    }
}
