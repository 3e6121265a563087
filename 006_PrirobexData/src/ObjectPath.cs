/*
 * Pairs an object with the relative path SaveObjectsAsync writes it to.
 */
namespace Prirobex.Data;

public class ObjectPath
{
    public required object Object { get; set; }
    public required string Path { get; set; }
}
