using System.Globalization;

namespace Prirobex.I18n;

public static class LanguageExtensions
{
    /// <summary>
    /// Any language other than Swedish or English maps to Swedish.
    /// </summary>
    public static CultureInfo ToCulture(this Language language)
    {
        var cultureString = language switch
        {
            Language.Swedish => LanguageConstants.SwedishCultureName,
            Language.English => LanguageConstants.EnglishCultureName,
            _ => LanguageConstants.SwedishCultureName
        };
        return new CultureInfo(cultureString);
    }

    /// <summary>
    /// Anything other than the two matched codes counts as Swedish.
    /// </summary>
    public static Language ToLanguage(this CultureInfo cultureInfo) =>
        cultureInfo.TwoLetterISOLanguageName switch
        {
            LanguageConstants.SwedishTwoLetterIso => Language.Swedish,
            LanguageConstants.EnglishTwoLetterIso => Language.English,
            _ => Language.Swedish,
        };

    /// <summary>
    /// Returns the other language's culture. An unmatched code falls back to Swedish.
    /// </summary>
    public static CultureInfo ToFallbackCulture(this CultureInfo cultureInfo) => cultureInfo.TwoLetterISOLanguageName switch
    {
        LanguageConstants.SwedishTwoLetterIso => ToCulture(Language.English),
        LanguageConstants.EnglishTwoLetterIso => ToCulture(Language.Swedish),
        _ => ToCulture(Language.Swedish),
    };
}
