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
	/// Groups special needs under one labelled period, with the start and end dates as unparsed
	/// strings.
	/// </summary>
	public class TALSpecialNeedTermin
	{
		/// <summary>
		/// Initializes a new instance of the TALSpecialNeedTermin class.
		/// </summary>
		public TALSpecialNeedTermin() { }

		/// <summary>
		/// Initializes a new instance of the TALSpecialNeedTermin class.
		/// </summary>
		public TALSpecialNeedTermin(string eNDDATE = default(string), string lABEL = default(string), string sTARTDATE = default(string), IList<TALSpecialNeed> specialNeeds = default(IList<TALSpecialNeed>))
		{
			ENDDATE = eNDDATE;
			LABEL = lABEL;
			STARTDATE = sTARTDATE;
			SpecialNeeds = specialNeeds;
		}

		[JsonProperty(PropertyName = "ENDDATE")]
		public string ENDDATE { get; set; }

		[JsonProperty(PropertyName = "LABEL")]
		public string LABEL { get; set; }

		[JsonProperty(PropertyName = "STARTDATE")]
		public string STARTDATE { get; set; }

		/// <summary>
		/// May be null when the key is absent; iterating it without a check will throw.
		/// </summary>
		[JsonProperty(PropertyName = "SpecialNeeds")]
		public IList<TALSpecialNeed> SpecialNeeds { get; set; }

	}
}
