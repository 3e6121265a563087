/*
 * Video meeting details for an event: an optional URL and password.
 */
namespace Prirobex.Business.Models;

public class ScheduleEventVideoConf
{
    public string? Url { get; set; }
    public string? Password { get; set; }
}
