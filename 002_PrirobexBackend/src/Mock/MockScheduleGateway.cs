/*
 * Serves canned schedule data in place of the real backend. The criteria and schedule calls read
 * an embedded JSON resource, wait a random 500 to 699 ms to imitate a network round trip, and
 * deserialize the result into the generated DTOs. The schedule call also trims events to a fixed
 * three-week window and updates the result-set counts to match. Every other gateway member throws
 * NotSupportedException.
 */
using System.Globalization;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Microsoft.Extensions.Logging;

namespace Prirobex.Backend.Mock;

public class MockScheduleGateway : IScheduleGateway
{
    public Task<GenericRestResponseDTOSBCourseEventWithGroupsDTOObject> SearchCourseAsync(string searchTerm, int offset, int limit, System.Threading.CancellationToken cancellationToken = default)
    {
        throw new System.NotSupportedException();
    }

    public Task<GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject> SearchGroupAsync(string searchTerm, int offset, int limit, System.Threading.CancellationToken cancellationToken = default)
    {
        throw new System.NotSupportedException();
    }

    public async Task<SBStudentGroupAndCourseEventsDTO> GetCriteriaForStudentAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        var json = await EmbeddedResourceProvider.GetEmbeddedResourceAsync("MyCriteria.json");

        //simulate http request
        await Task.Delay(new Random().Next(500, 700), cancellationToken);
        return System.Text.Json.JsonSerializer.Deserialize<SBStudentGroupAndCourseEventsDTO>(json);
    }

    public Task<SBStudentGroupAndCourseEventsDTO> SaveCriteriaForStudentAsync(SBCriteriaDTO criteria, System.Threading.CancellationToken cancellationToken = default)
    {
        throw new System.NotSupportedException();
    }

    public Task<SBGetScheduleUrlResponse> GetScheduleUrlForStudentAsync(bool refresh, System.Threading.CancellationToken cancellationToken = default)
    {
        throw new System.NotSupportedException();
    }

    /// <summary>
    /// The K specifier reads an offset or Z suffix, for example "2023-03-20T08:15:00+01:00". Any
    /// text that does not match this pattern exactly makes ParseExact throw FormatException.
    /// </summary>
    private static readonly string DateTimeStringWithTimezoneFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ssK";

    public async Task<GenericRestResponseDTOScheduleEventObject> GetScheduleDataForStudentAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        var json = await EmbeddedResourceProvider.GetEmbeddedResourceAsync("ScheduleDataMultiple.json");

        //simulate http request
        await Task.Delay(new Random().Next(500, 700), cancellationToken);
        var responseDto = System.Text.Json.JsonSerializer.Deserialize<GenericRestResponseDTOScheduleEventObject>(json);

        //select 3 weeks
        var start = new DateTime(2023, 3, 16);
        var end = start.AddDays(3 * 7);
        // Both bounds are strict, so an event that starts exactly at the window start is dropped.
        // A null parse result compares false, so events missing either string are excluded.
        var filteredResults = responseDto.Results.Where(se =>
                MapWithTimeZone(se.StartDateTimeString) > start && MapWithTimeZone(se.EndDateTimeString) < end)
            .ToList();

        responseDto.Results = filteredResults;
        // Both counts are rewritten to the filtered size so the metadata agrees with the trimmed
        // list. The unfiltered totals are not kept.
        responseDto.Metadata.Resultset.Count = filteredResults.Count;
        responseDto.Metadata.Resultset.TotalResultCount = filteredResults.Count;
        return responseDto;
    }

    /// <summary>
    /// A null input yields null rather than throwing, so the filter above simply rejects that
    /// event.
    /// </summary>
    private static DateTime? MapWithTimeZone(string dateTimeString)
    {
        return dateTimeString is null
            ? null
            : DateTime.ParseExact(dateTimeString, DateTimeStringWithTimezoneFormat,
                CultureInfo.InvariantCulture);
    }

    public Task<ScheduleEvent> GetScheduleEventAsync(string eventId, System.Threading.CancellationToken cancellationToken = default)
    {
        throw new System.NotSupportedException();
    }
}
