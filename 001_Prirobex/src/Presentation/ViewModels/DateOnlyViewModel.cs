using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A day header: the day of the month with its month name ("3 mars" / "3 March") and the weekday
/// name, in the current language.
/// </summary>
public class DateOnlyViewModel
{
    public DateOnlyViewModel(DateOnly date)
    {
        Date = date;
        MonthDayLabel = I18N.Translate(Format(date, "M", Language.Swedish).ToLowerInvariant(), Format(date, "M", Language.English));
        WeekDayLabel = I18N.Translate(Format(date, "dddd", Language.Swedish), Format(date, "dddd", Language.English));
    }

    public DateOnly Date { get; }

    public LocalizedString MonthDayLabel { get; }

    public LocalizedString WeekDayLabel { get; }

    private static string Format(DateOnly date, string format, Language language)
    {
        var cultureInfo = language.ToCulture();
        return cultureInfo.TextInfo.ToTitleCase(date.ToString(format, cultureInfo));
    }
}
