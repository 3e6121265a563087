/*
 * Abstract base that leaves every legacy secure storage operation, reads, delete and existence
 * check, to subclasses.
 */
using Prirobex.Commons;

namespace Prirobex.Business;

public abstract class LegacySecureStorageServiceBase : ILegacySecureStorageService
{
    public abstract byte[]? Retrieve(string key);
    public abstract string? RetrieveString(string key);
    public abstract void Delete(string key);
    public abstract bool Contains(string key);
}
