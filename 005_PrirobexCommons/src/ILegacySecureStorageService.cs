/*
 * Keyed storage read as bytes or string, checked and deleted; reads are nullable.
 */
namespace Prirobex.Commons;

public interface ILegacySecureStorageService
{
    byte[]? Retrieve(string key);

    string? RetrieveString(string key);

    void Delete(string key);

    bool Contains(string key);
}
