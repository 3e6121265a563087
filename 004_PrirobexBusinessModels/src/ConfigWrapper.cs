/*
 * Holds one Config object under a property of the same name.
 */
namespace Prirobex.Business.Models;

public class ConfigWrapper
{
    public Config Config { get; set; }
}
