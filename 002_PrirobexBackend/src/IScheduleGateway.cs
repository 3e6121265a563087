/*
 * Declares the asynchronous schedule operations: searching courses and groups, reading and saving
 * a student's criteria, fetching a schedule URL or schedule data for the student, and reading one
 * event by its string id. Results use the API client's model types, and every method takes an
 * optional CancellationToken that defaults to none.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Backend;

public interface IScheduleGateway
{
	/// <summary>
	/// Both searches take the term with offset and limit integers and return a generic response
	/// wrapper of course events or student groups.
	/// </summary>
	Task<GenericRestResponseDTOSBCourseEventWithGroupsDTOObject> SearchCourseAsync(string searchTerm, int offset, int limit, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject> SearchGroupAsync(string searchTerm, int offset, int limit, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<SBStudentGroupAndCourseEventsDTO> GetCriteriaForStudentAsync(CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<SBStudentGroupAndCourseEventsDTO> SaveCriteriaForStudentAsync(SBCriteriaDTO criteria, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<SBGetScheduleUrlResponse> GetScheduleUrlForStudentAsync(bool refresh, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOScheduleEventObject> GetScheduleDataForStudentAsync(CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<ScheduleEvent> GetScheduleEventAsync(string eventId, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
}
