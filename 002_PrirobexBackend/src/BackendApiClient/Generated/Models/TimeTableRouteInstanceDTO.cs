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
	/// One trip of a route; stop order follows the order of the list.
	/// </summary>
	public class TimeTableRouteInstanceDTO
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableRouteInstanceDTO class.
		/// </summary>
		public TimeTableRouteInstanceDTO() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableRouteInstanceDTO class.
		/// </summary>
		public TimeTableRouteInstanceDTO(IList<TimeTableRouteInstanceStopDTO> stops = default(IList<TimeTableRouteInstanceStopDTO>))
		{
			Stops = stops;
		}

		/// <summary>
		/// Order is significant and must be kept when the list is copied or filtered.
		/// </summary>
		[JsonProperty(PropertyName = "Stops")]
		public IList<TimeTableRouteInstanceStopDTO> Stops { get; set; }

	}
}
