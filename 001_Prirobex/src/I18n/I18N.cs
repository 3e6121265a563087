/*
 * Static shortcuts that wrap resource keys or Swedish and English text pairs in LocalizedString
 * objects tied to one localization service, plus a helper that picks one of two string lists by
 * the current culture.
 */
using System;
using System.Collections.Generic;

namespace Prirobex.I18n;

public static class I18N
{
    /// <summary>
    /// Read once when the class is first used, so LocalizationService.Current must be assigned
    /// before then; later changes to Current are not seen here.
    /// </summary>
    private static readonly ILocalizationService LocalizationService = I18n.LocalizationService.Current;

    public static LocalizedString Translate(this string key, Func<string, string>? formatFunc = null)
        => new KeyBasedLocalizedString(LocalizationService, key, formatFunc);

    public static LocalizedString Translate(string sv, string en, Func<string, string>? formatFunc = null)
        => new TextPairBasedLocalizedString(LocalizationService, sv, en, formatFunc);

    public static LocalizedString FromSingleString(this string value)
        => Translate(value, value);

    public static List<string> Translate(List<string> arraySv, List<string> arrayEn) =>
        LocalizationService.Culture.ToLanguage() switch
        {
            Language.Swedish => arraySv,
            Language.English => arrayEn,
            _ => arraySv,
        };
}
