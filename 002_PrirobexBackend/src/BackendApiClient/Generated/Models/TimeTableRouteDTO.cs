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
	/// A named route holding the trips along it.
	/// </summary>
	public class TimeTableRouteDTO
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableRouteDTO class.
		/// </summary>
		public TimeTableRouteDTO() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableRouteDTO class.
		/// </summary>
		public TimeTableRouteDTO(string title = default(string), IList<TimeTableRouteInstanceDTO> instances = default(IList<TimeTableRouteInstanceDTO>))
		{
			Title = title;
			Instances = instances;
		}

		[JsonProperty(PropertyName = "Title")]
		public string Title { get; set; }

		/// <summary>
		/// Each instance is one trip with its ordered list of stops.
		/// </summary>
		[JsonProperty(PropertyName = "Instances")]
		public IList<TimeTableRouteInstanceDTO> Instances { get; set; }

	}
}
