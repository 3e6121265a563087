/*
 * The two languages a localized text lookup can ask for.
 */
namespace Prirobex.I18n;

public enum Language
{
    Swedish,
    English
}
