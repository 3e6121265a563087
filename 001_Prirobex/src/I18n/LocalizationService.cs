/*
 * Holds the app's current culture, persists it through the preference service and looks texts up
 * in the AppResources resource manager. The constructor reads the stored language, defaulting to
 * the default culture's name; later changes go through the Culture setter, which saves the name
 * and raises CultureChanged. Lookups try the requested culture, then the other language, and
 * report a missing translation when the first try gives null or empty text.
 */
using System;
using System.Globalization;
using Prirobex.Commons;
using Prirobex.Data;
using Prirobex.Util;
using Microsoft.Maui;

namespace Prirobex.I18n;

public class LocalizationService : ILocalizationService
{
    public static ILocalizationService Current { get; set; } = null!;

    private readonly WeakEventManager _weakEventManager = new();
    private readonly IReportUtil _reportUtil;
    private readonly IPreferenceService _preferenceService;

    public event EventHandler CultureChanged
    {
        add => _weakEventManager.AddEventHandler(value);
        remove => _weakEventManager.RemoveEventHandler(value);
    }

    public CultureInfo Culture
    {
        get => _culture;
        private set
        {
            // Comparing by Name makes setting an equal culture do nothing: no save and no event.
            // Handlers are held weakly, so a subscriber is not kept alive just by listening.
            if (value.Name == _culture.Name)
            {
                return;
            }

            _culture = value;
            _preferenceService.SetLanguage(value.Name);
            _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(CultureChanged));
        }
    }

    private CultureInfo _culture;

    public LocalizationService(IReportUtil reportUtil, IPreferenceService preferenceService)
    {
        _reportUtil = reportUtil;
        _preferenceService = preferenceService;

        var languageString = preferenceService.GetLanguage(LanguageConstants.DefaultCulture.Name);
        _culture = new CultureInfo(languageString);
    }

    public void ToggleLanguage()
    {
        // Unmatched cultures count as Swedish, so a stored "de" toggles to en-GB, and en-GB
        // toggles to sv-SE.
        Culture = Culture.ToLanguage() == Language.Swedish ? Language.English.ToCulture() : Language.Swedish.ToCulture();
    }

    public string GetText(string resourceKey) => GetTextInCulture(resourceKey, Culture);

    public string GetText(string resourceKey, Language lang) => GetTextInCulture(resourceKey, lang.ToCulture());

    public string GetTextInCulture(string resourceKey, CultureInfo cultureInfo)
    {
        var text = GetText(resourceKey, cultureInfo);

        if (string.IsNullOrEmpty(text))
        {
            text = GetText(resourceKey, cultureInfo.ToFallbackCulture());

            _reportUtil.ReportEvent(nameof(Event.MissingTranslation),
                ReportUtil.CreateProperties(nameof(Event.MissingTranslation),
                    (nameof(Property.ResourceKey), resourceKey),
                    (nameof(Property.Language), cultureInfo.Name),
                    (nameof(Property.Fallback), text)));
        }

        text = text?.Replace("<br />", Environment.NewLine);

        // The key is returned only when both lookups give null; an empty fallback text comes back
        // as an empty string.
        return text ?? resourceKey;
    }

    private string GetText(string resourceKey, CultureInfo cultureInfo)
        => AppResources.ResourceManager.GetString(resourceKey, cultureInfo);
}
