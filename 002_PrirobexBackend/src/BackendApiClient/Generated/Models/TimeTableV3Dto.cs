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
	/// The V3 timetable, which the campus bus gateway returns. The interface says not to modify the
	/// result, so copy before changing it.
	/// </summary>
	public class TimeTableV3Dto
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableV3Dto class.
		/// </summary>
		public TimeTableV3Dto() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableV3Dto class.
		/// </summary>
		public TimeTableV3Dto(IList<TimeTableRouteV3Dto> routes = default(IList<TimeTableRouteV3Dto>), IList<string> legendSv = default(IList<string>), IList<string> legendEn = default(IList<string>))
		{
			Routes = routes;
			LegendSv = legendSv;
			LegendEn = legendEn;
		}

		[JsonProperty(PropertyName = "Routes")]
		public IList<TimeTableRouteV3Dto> Routes { get; set; }

		/// <summary>
		/// The Swedish and English legends are independent lists and may each be null.
		/// </summary>
		[JsonProperty(PropertyName = "LegendSv")]
		public IList<string> LegendSv { get; set; }

		[JsonProperty(PropertyName = "LegendEn")]
		public IList<string> LegendEn { get; set; }

	}
}
