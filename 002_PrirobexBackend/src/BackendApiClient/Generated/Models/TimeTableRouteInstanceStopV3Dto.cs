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
    /// Has the same shape and keys as TimeTableRouteInstanceStopDTO, but it is a separate type, so
    /// values do not convert between them without explicit mapping.
    /// </summary>
    public class TimeTableRouteInstanceStopV3Dto
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableRouteInstanceStopV3Dto
		/// class.
		/// </summary>
		public TimeTableRouteInstanceStopV3Dto() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableRouteInstanceStopV3Dto
		/// class.
		/// </summary>
		public TimeTableRouteInstanceStopV3Dto(string stopName = default(string), string stopTime = default(string), bool? stopTimeSeeClosest = default(bool?), bool? stopTimeOnlyDisembarking = default(bool?), int? stopTimeHour = default(int?), int? stopTimeMinute = default(int?))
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
		/// Display text; StopTimeHour and StopTimeMinute carry the numeric time.
		/// </summary>
		[JsonProperty(PropertyName = "StopTime")]
		public string StopTime { get; set; }

		[JsonProperty(PropertyName = "StopTimeSeeClosest")]
		public bool? StopTimeSeeClosest { get; set; }

		[JsonProperty(PropertyName = "StopTimeOnlyDisembarking")]
		public bool? StopTimeOnlyDisembarking { get; set; }

		/// <summary>
		/// With 9:30, for example, these are 9 and 30; either may be null.
		/// </summary>
		[JsonProperty(PropertyName = "StopTimeHour")]
		public int? StopTimeHour { get; set; }

		[JsonProperty(PropertyName = "StopTimeMinute")]
		public int? StopTimeMinute { get; set; }

	}
}
