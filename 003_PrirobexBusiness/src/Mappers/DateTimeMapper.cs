/*
 * Converts between DateTime or DateOnly values and fixed ISO-8601-style strings using the
 * invariant culture, so results do not vary with the machine's culture. Nullable overloads return
 * null for null and otherwise delegate to the non-null ones. Parsing differs by method:
 * MapUtc(string) returns null on a malformed string, while the time-zone and date parsers throw.
 */
using System.Globalization;

namespace Prirobex.Business.Mappers;

public static class DateTimeMapper
{
    /// <summary>
    /// The quoted parts, the trailing 'Z' included, are fixed text, so this format never carries an
    /// offset and output always ends in a literal Z.
    /// </summary>
    private static readonly string DateTimeStringUtcFormat = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";
    private static readonly string DateTimeStringWithTimezoneFormat = @"yyyy'-'MM'-'dd'T'HH':'mm':'ssK";
    private static readonly string DateTimeStringWithoutTimezoneFormat = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss";
    private static readonly string DateStringFormat = @"yyyy'-'MM'-'dd";

    public static string? MapUtc(DateTime? dateTime)
    {
        return dateTime != null ? MapUtc(dateTime.Value) : null;
    }
    /// <summary>
    /// ToUniversalTime converts Local and Unspecified values as local time and leaves Utc values
    /// unchanged before formatting.
    /// </summary>
    public static string MapUtc(DateTime dateTime)
    {
        return dateTime.ToUniversalTime().ToString(DateTimeStringUtcFormat, CultureInfo.InvariantCulture);
    }

    public static DateTime? MapUtc(string? dateTimeString)
    {
        if (dateTimeString == null)
        {
            return null;
        }
        // Because the Z is literal text, AssumeUniversal is what makes the parser treat the time
        // as UTC; strings with an offset or fractional seconds do not match and give null.
        if (!DateTime.TryParseExact(dateTimeString, DateTimeStringUtcFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var result))
        {
            return null;
        }
        return result;
    }

    public static string? MapWithTimeZone(DateTime? dateTime)
    {
        return dateTime != null ? MapWithTimeZone(dateTime.Value) : null;
    }

    public static string? MapWithoutTimeZone(DateTime? dateTime)
    {
        return dateTime != null ? MapWithoutTimeZone(dateTime.Value) : null;
    }

    /// <summary>
    /// The K specifier writes Z for a Utc value, the local offset such as +01:00 for a Local one
    /// and nothing for Unspecified, so the output depends on the value's Kind.
    /// </summary>
    public static string MapWithTimeZone(DateTime dateTime)
    {
        return dateTime.ToString(DateTimeStringWithTimezoneFormat, CultureInfo.InvariantCulture);
    }
    public static string MapWithoutTimeZone(DateTime dateTime)
    {
        return dateTime.ToString(DateTimeStringWithoutTimezoneFormat, CultureInfo.InvariantCulture);
    }

    public static DateTime? MapWithTimeZone(string? dateTimeString)
    {
        if (dateTimeString == null)
        {
            return null;
        }
        // ParseExact throws a FormatException when the string does not match, instead of returning
        // null.
        return DateTime.ParseExact(dateTimeString, DateTimeStringWithTimezoneFormat, CultureInfo.InvariantCulture);
    }

    public static DateOnly? MapDateOnly(string? dateString)
    {
        if (dateString == null)
        {
            return null;
        }
        return DateOnly.ParseExact(dateString, DateStringFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
    }

    public static DateOnly MapDateOnlyNotNull(string dateString)
    {
        return DateOnly.ParseExact(dateString, DateStringFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
    }

    public static string? Map(DateOnly? dateOnly)
    {
        if (dateOnly == null)
        {
            return null;
        }
        return dateOnly.Value.ToString(DateStringFormat, CultureInfo.InvariantCulture);
    }

}
