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
	/// One stop on a trip. The time arrives both as display text and as separate hour and minute
	/// numbers, which may differ or be null.
	/// </summary>
	public class TimeTableRouteInstanceStopDTO
	{
		/// <summary>
		/// Initializes a new instance of the
		/// TimeTableRouteInstanceStopDTO class.
		/// </summary>
		public TimeTableRouteInstanceStopDTO() { }

		/// <summary>
		/// Initializes a new instance of the
		/// TimeTableRouteInstanceStopDTO class.
		/// </summary>
		public TimeTableRouteInstanceStopDTO(string stopName = default(string), string stopTime = default(string), bool? stopTimeSeeClosest = default(bool?), bool? stopTimeOnlyDisembarking = default(bool?), int? stopTimeHour = default(int?), int? stopTimeMinute = default(int?))
		{
			StopName = stopName;
			StopTime = stopTime;
			StopTimeSeeClosest = stopTimeSeeClosest;
			StopTimeOnlyDisembarking = stopTimeOnlyDisembarking;
			StopTimeHour = stopTimeHour;
			StopTimeMinute = stopTimeMinute;
		}

		[JsonProperty(PropertyName = "StopName")]
		public string StopName { get; set; }

		/// <summary>
		/// Display text for the time. For arithmetic use StopTimeHour and StopTimeMinute, which
		/// come as numbers.
		/// </summary>
		[JsonProperty(PropertyName = "StopTime")]
		public string StopTime { get; set; }

		/// <summary>
		/// Nullable flags; null reads as unset, not as false.
		/// </summary>
		[JsonProperty(PropertyName = "StopTimeSeeClosest")]
		public bool? StopTimeSeeClosest { get; set; }

		[JsonProperty(PropertyName = "StopTimeOnlyDisembarking")]
		public bool? StopTimeOnlyDisembarking { get; set; }

		/// <summary>
		/// Hour and minute are sent separately; for 14:05 they would be 14 and 5. Both may be null
		/// when there is no fixed time.
		/// </summary>
		[JsonProperty(PropertyName = "StopTimeHour")]
		public int? StopTimeHour { get; set; }

		[JsonProperty(PropertyName = "StopTimeMinute")]
		public int? StopTimeMinute { get; set; }

	}
}
