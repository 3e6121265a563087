/*
 * Localized string backed by a resource key: each text request asks the localization service
 * again, so the result follows the culture at call time, and the key itself is returned as the
 * report key.
 */
using System;

namespace Prirobex.I18n;

public class KeyBasedLocalizedString : LocalizedString
{
    private readonly string _resourceKey;

    public KeyBasedLocalizedString(ILocalizationService localizationService, string resourceKey,
            Func<string, string>? formatFunc = null)
        : base(localizationService, formatFunc)
    {
        _resourceKey = resourceKey;
    }

    protected override string GetText() => LocalizationService.GetText(_resourceKey);

    protected override string GetText(Language language) => LocalizationService.GetText(_resourceKey, language);

    protected override string GetReportKey() => _resourceKey;
}
