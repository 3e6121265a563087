/*
 * Contract for localized text lookup, optionally in a given language, plus the current culture and
 * its change event.
 */
using System.Globalization;

namespace Prirobex.I18n;

public interface ILocalizationService
{
    void ToggleLanguage();
    string GetText(string resourceKey);
    string GetText(string resourceKey, Language lang);
    CultureInfo Culture { get; }

    event EventHandler CultureChanged;
}
