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
	/// Response wrapper for unbooking from an exam; it carries only the result code.
	/// </summary>
	public class TALUnbookingResult
	{
		/// <summary>
		/// Initializes a new instance of the TALUnbookingResult class.
		/// </summary>
		public TALUnbookingResult() { }

		/// <summary>
		/// Initializes a new instance of the TALUnbookingResult class.
		/// </summary>
		public TALUnbookingResult(TALUnbookingResultCode unbookingResultCode = default(TALUnbookingResultCode))
		{
			UnbookingResultCode = unbookingResultCode;
		}

		/// <summary>
		/// Null when the key is missing from the response, since there is no default instance.
		/// </summary>
		[JsonProperty(PropertyName = "UnbookingResultCode")]
		public TALUnbookingResultCode UnbookingResultCode { get; set; }
	}
}
