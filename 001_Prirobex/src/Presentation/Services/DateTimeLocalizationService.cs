/*
 * Turns dates into localized display strings relative to the injected clock. The nullable
 * overloads return null for null input and otherwise pass the value on to the DateOnly overload.
 * That overload returns "today" or "tomorrow", otherwise a Swedish/English weekday name, or the
 * DateTimeMapper text when weekDayFallback is off.
 */
using Prirobex.Business.Mappers;
using Prirobex.Commons;
using Prirobex.I18n;

namespace Prirobex.Presentation.Services;

public class DateTimeLocalizationService
{
    private readonly IClock _clock;

    public DateTimeLocalizationService(IClock clock)
    {
        _clock = clock;
    }

    public LocalizedString? ToDisplayDateString(DateTime? datetime)
    {
        if (datetime == null)
        {
            return null;
        }

        // The time of day is dropped, and weekDayFallback keeps its default of true.
        var dateOnly = DateOnly.FromDateTime(datetime.Value);

        return ToDisplayDateString(dateOnly);
    }

    public LocalizedString? ToDisplayDateString(DateOnly? date, bool weekDayFallback = true)
    {
        if (date != null)
        {
            return ToDisplayDateString(date.Value, weekDayFallback);
        }

        return null;
    }

    public LocalizedString ToDisplayDateString(DateOnly date, bool weekDayFallback = true)
    {
        // Days are compared by DayNumber, so the time of day does not matter. With today at N, N+1
        // gives "tomorrow", while N-1 or N+10 falls through to a weekday name.
        var nowDateDayCount = DateOnly.FromDateTime(_clock.Today).DayNumber;

        if (date.DayNumber == nowDateDayCount)
        {
            return I18N.Translate("Common_Today");
        }

        if (date.DayNumber == nowDateDayCount + 1)
        {
            return I18N.Translate("Common_Tomorrow");
        }

        if (weekDayFallback)
        {
            return I18N.Translate(ToDayString(date, Language.Swedish), ToDayString(date, Language.English));
        }

        return I18N.FromSingleString(DateTimeMapper.Map(date));
    }

    private static string ToDayString(DateOnly date, Language language)
    {
        var cultureInfo = language.ToCulture();
        // "dddd" is the full weekday name, and title-casing capitalizes the first letter of each
        // word.
        return cultureInfo.TextInfo.ToTitleCase(date.ToString("dddd", cultureInfo));
    }

    public LocalizedString ToMonthDayString(DateOnly date)
    {
        // "M" is the culture's month-day pattern. The Swedish text is lowercased after
        // title-casing, while the English text keeps its capitals.
        return I18N.Translate(ToMonthDayString(date, Language.Swedish).ToLowerInvariant(), ToMonthDayString(date, Language.English));
    }

    private static string ToMonthDayString(DateOnly date, Language language)
    {
        var cultureInfo = language.ToCulture();
        return cultureInfo.TextInfo.ToTitleCase(date.ToString("M", cultureInfo));
    }
}
