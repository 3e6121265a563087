/*
 * Formats room booking times as text: a start time keeps its hour but takes the configured minute,
 * and an end time is always a whole hour. The interval methods join the two, optionally after a
 * localized date, and ToHourRange lists the hourly slots of a period.
 */
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.I18n;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.Mappers;

public class RoomBookingDateTimeMapper
{
    private readonly IClock _clock;

    private RoomBookingConfig RoomBookingConfig { get; }
    private DateTimeLocalizationService DateTimeLocalizationService { get; }

    public RoomBookingDateTimeMapper(RoomBookingConfig roomBookingConfig, DateTimeLocalizationService dateTimeLocalizationService, IClock clock)
    {
        _clock = clock;
        RoomBookingConfig = roomBookingConfig;
        DateTimeLocalizationService = dateTimeLocalizationService;
    }

    public string MapToIntervalString(DateTime? start, DateTime? end)
    {
        // The result is empty only when both ends are missing. If just one is missing, that side
        // becomes an empty string, so a start of 8:00 alone with a configured minute of 50 gives
        // "08:50 - ".
        if (!start.HasValue && !end.HasValue)
        {
            return "";
        }

        var startTime = MapStartTime(start);
        var endTime = MapEndTime(end);

        return startTime + " - " + endTime;
    }

    public LocalizedString MapToIntervalWithDayString(DateTime? start, DateTime? end, bool skipTodayString = false)
    {
        if (!start.HasValue && !end.HasValue)
        {
            return I18N.FromSingleString("");
        }

        var startTime = MapStartTime(start);
        var endTime = MapEndTime(end);

        var interval = startTime + "-" + endTime;

        // The date prefix is dropped only for a start on the clock's current day; a null start
        // never matches this check.
        if (skipTodayString && start?.Date == _clock.Today.Date)
        {
            return I18N.FromSingleString(interval);
        }

        var localizedDateString = DateTimeLocalizationService.ToDisplayDateString(start);

        return I18N.Translate(
            localizedDateString?.Sv + " " + interval,
            localizedDateString?.En + " " + interval);
    }
    
    /**
     * Based on the configuration, some room occurrences might have a special start minute, e.g. 8:50
     */
    public string MapStartTime(DateTime? start)
    {
        if (!start.HasValue)
        {
            return "";
        }

        // The source minute is discarded, so 14:05 with a configured minute of 50 renders as
        // 14:50.
        return $"{start.Value.Hour:D2}:{RoomBookingConfig.BookingStartMinute:D2}";
    }

    /**
     * Ignores the minute, they should be rounded towards the nearest hour.
     */
    public static string MapEndTime(DateTime? end)
    {
        if (!end.HasValue)
        {
            return "";
        }

        return $"{end.Value.Hour:D2}:00";
    }

    public static List<DateTime> ToHourRange(DateTime start, DateTime end)
    {
        var range = new List<DateTime>();
        // The end is excluded: 8:00 to 11:00 yields 8:00, 9:00 and 10:00, and an end at or before
        // the start yields an empty list.
        for (var i = start; i < end; i = i.AddHours(1))
        {
            range.Add(i);
        }
        return range;
    }
}
