/*
 * Declares the asynchronous exam operations for a student: listing their exams, reading or
 * searching exams, registering, pre-registering and unregistering, booking and unbooking a
 * computer, and reading or saving special needs. Exams are addressed by an integer eventId, and
 * every result comes in a generic response wrapper except the student's own exam list.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Backend;

public interface ITalExamGateway
{
	Task<TALMyExamsV3DTO> GetMyExamsAsync(CancellationToken cancellationToken = default(CancellationToken));
	Task<GenericRestResponseDTOTALExamDTOObject> GetExamByIdAsync(int eventId, CancellationToken cancellationToken = default(CancellationToken));
	Task<GenericRestResponseDTOTALExamDTOObject> SearchExamByCourseCodeAsync(string searchQuery, int offset, int limit, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOTALExamDTOTALBookingResult> RegisterExamAsync(int eventId, string testCode, string courseCode, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOTALExamDTOTALUnbookingResult> UnRegisterExamAsync(int eventId, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	/// <summary>
	/// Pre-registration takes the same eventId, testCode and courseCode as RegisterExamAsync and
	/// returns the same booking result type, so callers can handle both results alike.
	/// </summary>
	Task<GenericRestResponseDTOTALExamDTOTALBookingResult> PreRegisterExamAsync(int eventId, string testCode, string courseCode, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOTALExamDTOTALComputerBookingResult> BookComputerForExamAsync(int eventId, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOTALExamDTOTALComputerUnbookingResult> UnbookComputerForExamAsync(int eventId, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	Task<GenericRestResponseDTOTALSpecialNeedTerminObject> GetMySpecialNeedsAsync(CancellationToken cancellationToken = default(System.Threading.CancellationToken));
	/// <summary>
	/// The student ids arrive as an IEnumerable, so how an empty sequence is handled is left to the
	/// implementation.
	/// </summary>
	Task<GenericRestResponseDTOTALExamDTOTALSaveExamSpecialNeedsResult> SaveSpecialNeedsAsync(int eventId, IEnumerable<int> specialNeedStudentIds, CancellationToken cancellationToken = default(System.Threading.CancellationToken));
}
