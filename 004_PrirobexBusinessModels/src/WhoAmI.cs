namespace Prirobex.Business.Models;

public class WhoAmI
{
    /// <summary>
    /// Nullable; callers must handle a missing EvdevanId.
    /// </summary>
    public string? EvdevanId { get; set; }
}
