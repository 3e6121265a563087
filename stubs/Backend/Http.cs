// Part of the backend stand-in (see Program.cs): request and response helpers shared by the routes.
using System.Globalization;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace Prirobex.Stubs.Backend;

internal static class Http
{
    public const string StudentKey = "student";
    public const string NowKey = "now";

    private static readonly JsonSerializerSettings Settings = new() { NullValueHandling = NullValueHandling.Ignore };

    /// <summary>
    /// Writes a client model with its own [JsonProperty] names.
    /// </summary>
    public static IResult Json(object body, int statusCode = StatusCodes.Status200OK)
    {
        return Results.Text(JsonConvert.SerializeObject(body, Settings), "application/json", statusCode: statusCode);
    }

    public static async Task<T?> ReadAsync<T>(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body);
        var text = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? default : JsonConvert.DeserializeObject<T>(text, Settings);
    }

    public static StudentState Student(HttpContext context) => (StudentState)context.Items[StudentKey]!;

    public static DateTime Now(HttpContext context) => (DateTime)context.Items[NowKey]!;

    /// <summary>
    /// override_date moves "now": a date (yyyyMMdd, as the app's testing service sends it) keeps the time of
    /// day, a date and time replaces both. Anything else leaves now as it is.
    /// </summary>
    public static DateTime ParseOverrideDate(string value, DateTime now)
    {
        if (DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
        {
            return date.Date + now.TimeOfDay;
        }

        return ParseLocal(value) ?? now;
    }

    /// <summary>
    /// Reads the client's date-time strings: without an offset they are local time, with one they are
    /// converted to local time.
    /// </summary>
    public static DateTime? ParseLocal(string? value)
    {
        if (string.IsNullOrWhiteSpace(value) || !value.Contains('T'))
        {
            return null;
        }

        return DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var parsed)
            ? DateTime.SpecifyKind(parsed.LocalDateTime, DateTimeKind.Unspecified)
            : null;
    }

    /// <summary>
    /// yyyy-MM-ddTHH:mm:ss+hh:mm, the form the client's mappers parse.
    /// </summary>
    public static string Format(DateTime local)
    {
        var unspecified = DateTime.SpecifyKind(local, DateTimeKind.Unspecified);
        return new DateTimeOffset(unspecified, TimeZoneInfo.Local.GetUtcOffset(unspecified)).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'sszzz", CultureInfo.InvariantCulture);
    }

    public static string TalDate(DateTime date) => date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

    public static string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}/";
}
