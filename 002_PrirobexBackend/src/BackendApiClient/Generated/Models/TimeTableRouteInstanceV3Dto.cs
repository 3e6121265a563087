using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Microsoft.Rest.Serialization;
using Prirobex.Backend.BackendApiClient.Generated.Models; // Namespace aliases are added manually and aren't present in auto generated code
using TimeSpanDTO = Prirobex.Backend.BackendApiClient.Generated.Models.TimespanDTO; // Namespace aliases are added manually and aren't present in auto generated code

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
	/// <summary>
	/// One trip of a route in the V3 timetable; the stops are held in list order.
	/// </summary>
	public class TimeTableRouteInstanceV3Dto
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableRouteInstanceV3Dto
		/// class.
		/// </summary>
		public TimeTableRouteInstanceV3Dto() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableRouteInstanceV3Dto
		/// class.
		/// </summary>
		public TimeTableRouteInstanceV3Dto(IList<TimeTableRouteInstanceStopV3Dto> stops = default(IList<TimeTableRouteInstanceStopV3Dto>))
		{
			Stops = stops;
		}

		/// <summary>
		/// Keep this order when transforming the list.
		/// </summary>
		[JsonProperty(PropertyName = "Stops")]
		public IList<TimeTableRouteInstanceStopV3Dto> Stops { get; set; }

	}
}
