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
	/// The timetable: routes plus legend lines in Swedish and English, which are separate lists and
	/// need not be the same length.
	/// </summary>
	public class TimeTableDTO
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableDTO class.
		/// </summary>
		public TimeTableDTO() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableDTO class.
		/// </summary>
		public TimeTableDTO(IList<TimeTableRouteDTO> routes = default(IList<TimeTableRouteDTO>), IList<string> legendSv = default(IList<string>), IList<string> legendEn = default(IList<string>))
		{
			Routes = routes;
			LegendSv = legendSv;
			LegendEn = legendEn;
		}

		/// <summary>
		/// May be null when the response omits it.
		/// </summary>
		[JsonProperty(PropertyName = "Routes")]
		public IList<TimeTableRouteDTO> Routes { get; set; }

		[JsonProperty(PropertyName = "LegendSv")]
		public IList<string> LegendSv { get; set; }

		[JsonProperty(PropertyName = "LegendEn")]
		public IList<string> LegendEn { get; set; }

	}
}
