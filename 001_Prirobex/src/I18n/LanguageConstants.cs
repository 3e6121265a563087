using System.Globalization;

namespace Prirobex.I18n;

public static class LanguageConstants
{
    /// <summary>
    /// This is the code this class matches against TwoLetterISOLanguageName.
    /// </summary>
    public const string SwedishTwoLetterIso = "sv";
    public const string EnglishTwoLetterIso = "en";
    public const string SwedishCultureName = "sv-SE";
    public const string EnglishCultureName = $"{EnglishTwoLetterIso}-GB";

    /// <summary>
    /// Used as the stored-language default when no preference exists.
    /// </summary>
    public static readonly CultureInfo DefaultCulture = new(SwedishTwoLetterIso);
}
