using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Backend;

/// <summary>
/// Reaches the campus bus endpoints.
/// </summary>
public interface ICampusBusGateway
{
    /// <summary>
    /// Gets two weeks of timetable data into the future. Do not modify the result from this endpoint.
    /// </summary>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result> GetTimetableAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the currently live buses
    /// </summary>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result> GetBusesAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets for example if selling is enabled.
    /// </summary>
    /// <param name="cancellationToken">Optional cancellation token</param>
    Task<CampusBusV3ConfigDto> GetCampusBusV2Config(CancellationToken cancellationToken = default);
}
