/*
 * Stores and reads string values by key, with synchronous removal and a check for platform storage
 * errors.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Prirobex.Business;
public interface ISecureStorage
{
    Task<string?> GetAsync(string key, CancellationToken cancellationToken = default);
    Task SetAsync(string key, string? value, CancellationToken cancellationToken = default);
    void Clear(string key, CancellationToken cancellationToken = default);
    bool HasAndroidStorageError();
}
