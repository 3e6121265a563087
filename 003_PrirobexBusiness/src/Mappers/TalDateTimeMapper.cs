/*
 * Parses date and date-time strings in two fixed invariant-culture formats. Null gives null, and
 * any other mismatch makes ParseExact throw FormatException.
 */
using System;
using System.Globalization;

namespace Prirobex.Business.Mappers;

public static class TalDateTimeMapper
{
    // ReSharper disable once InconsistentNaming
    private static readonly string TalDateStringFormat = "yyyyMMdd";

    // ReSharper disable once InconsistentNaming
    private static readonly string TalDateTimeStringFormat = @"yyyy'-'MM'-'dd'T'HH':'mm':'ssK";


    /// <summary>
    /// The input must be exactly eight digits, year then month then day, with no separators.
    /// </summary>
    public static DateOnly? MapDateOnly(string? dateString) =>
        dateString == null
            ? null
            : DateOnly.ParseExact(
                dateString,
                TalDateStringFormat,
                CultureInfo.InvariantCulture,
                DateTimeStyles.None);

    /// <summary>
    /// K lets the zone be absent, which leaves Kind Unspecified. A Z or an offset is accepted, and
    /// the default styles then convert the value to local time.
    /// </summary>
    public static DateTime? MapDateTime(string? dateTimeString) =>
        dateTimeString == null
            ? null
            : DateTime.ParseExact(dateTimeString, TalDateTimeStringFormat, CultureInfo.InvariantCulture);
}
