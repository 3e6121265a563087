/*
 * The message carries no data, so receivers act on its type alone.
 */
namespace Prirobex.Presentation.Models;

public class ScheduleUserCriteriaChanged;
