/*
 * Exception carrying a storage key; legacy token reads treat it as absent.
 */
namespace Prirobex.Data.Models;

public class SecureStringNotFoundException : Exception
{
    public string Key { get; private set; }
    public SecureStringNotFoundException(string key)
    {
        Key = key;
    }
}
