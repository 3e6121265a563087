/*
 * Outcome of a token request: a success flag and Swedish and English error texts.
 */
namespace Prirobex.Business.Models;

public class RequestAdfsTokenResult
{
    public bool Success { get; set; }
    public string? ErrorSv { get; set; }
    public string? ErrorEn { get; set; }
}
