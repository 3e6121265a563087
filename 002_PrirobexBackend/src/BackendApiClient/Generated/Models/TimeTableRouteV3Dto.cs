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
	/// A V3 route: its title and its trips.
	/// </summary>
	public class TimeTableRouteV3Dto
	{
		/// <summary>
		/// Initializes a new instance of the TimeTableRouteV3Dto class.
		/// </summary>
		public TimeTableRouteV3Dto() { }

		/// <summary>
		/// Initializes a new instance of the TimeTableRouteV3Dto class.
		/// </summary>
		public TimeTableRouteV3Dto(string title = default(string), IList<TimeTableRouteInstanceV3Dto> instances = default(IList<TimeTableRouteInstanceV3Dto>))
		{
			Title = title;
			Instances = instances;
		}

		[JsonProperty(PropertyName = "Title")]
		public string Title { get; set; }

		/// <summary>
		/// Null when the response omits the key.
		/// </summary>
		[JsonProperty(PropertyName = "Instances")]
		public IList<TimeTableRouteInstanceV3Dto> Instances { get; set; }

	}
}
