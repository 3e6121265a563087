/*
 * Describes a REST client built on Microsoft.Rest, with a settable base address, separate
 * Newtonsoft.Json settings for outgoing and incoming bodies, and credentials. Each operation
 * group, including side-by-side versions such as CampusbussV2 and CampusbussV3, is reached through
 * its own read-only property, and the client is disposable.
 */
using Microsoft.Rest;

namespace Prirobex.Backend.BackendApiClient.Generated;

public interface IPriroBexProxy : IDisposable
{
	Uri BaseUri { get; set; }
	Newtonsoft.Json.JsonSerializerSettings SerializationSettings { get; }

	Newtonsoft.Json.JsonSerializerSettings DeserializationSettings { get; }

	ServiceClientCredentials Credentials { get; }

	ICampusbuss Campusbuss { get; }

	ICampusbussV2 CampusbussV2 { get; }

	ICampusbussV3 CampusbussV3 { get; }

	IConfig Config { get; }

	ICourseEvaluation CourseEvaluation { get; }

	IError Error { get; }

	IHome Home { get; }

	ILog Log { get; }

	INagios Nagios { get; }

	INews News { get; }

	IPublicModel PublicModel { get; }

	ISchedule Schedule { get; }

	IScheduleProxy ScheduleProxy { get; }

	IStudentRoomBooking StudentRoomBooking { get; }

	IStudentServices StudentServices { get; }

	ITAL TAL { get; }

	ITALV2 TALV2 { get; }

	ITALV3 TALV3 { get; }

	IVmwareTest VmwareTest { get; }
}
