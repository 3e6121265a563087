/*
 * Localized string built from a Swedish and an English text: it picks the one for the requested
 * language, or for the current culture's language, and uses the other when the chosen text is null
 * or empty.
 */
using System;

namespace Prirobex.I18n;

public class TextPairBasedLocalizedString : LocalizedString
{
    private readonly string _sv;
    private readonly string _en;

    public TextPairBasedLocalizedString(ILocalizationService localizationService, string sv, string en,
            Func<string, string>? formatFunc = null)
        : base(localizationService, formatFunc)
    {
        _sv = sv;
        _en = en;
    }

    protected override string GetText() => GetText(LocalizationService.Culture.ToLanguage());

    protected override string GetText(Language language) => language switch
    {
        Language.Swedish => ValueOrFallback(_sv, _en),
        Language.English => ValueOrFallback(_en, _sv),
        _ => ValueOrFallback(_sv, _en),
    };

    /// <summary>
    /// With both texts empty the result is "", and a null fallback also becomes "".
    /// </summary>
    private static string ValueOrFallback(string value, string fallback) => string.IsNullOrEmpty(value)
          ? fallback ?? ""
          : value;

    protected override string GetReportKey() => nameof(TextPairBasedLocalizedString);
}
