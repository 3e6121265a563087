/*
 * Carries one special-need record between client and backend as plain JSON data, with no logic of
 * its own. Newtonsoft reads and writes each property under the key named in its JsonProperty
 * attribute. TALSpecialNeedTermin holds a list of these records in its SpecialNeeds property.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Microsoft.Rest.Serialization;
using Prirobex.Backend.BackendApiClient.Generated.Models; // Namespace aliases are added manually and aren't present in auto generated code
using TimeSpanDTO = Prirobex.Backend.BackendApiClient.Generated.Models.TimespanDTO; // Namespace aliases are added manually and aren't present in auto generated code

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
	public class TALSpecialNeed
	{
		/// <summary>
		/// Initializes a new instance of the TALSpecialNeed class.
		/// </summary>
		public TALSpecialNeed() { }

		/// <summary>
		/// Initializes a new instance of the TALSpecialNeed class.
		/// </summary>
		public TALSpecialNeed(string eNDDATE = default(string), string eNTEXT = default(string), bool? hASEXTRATEXT = default(bool?), string eXTRATEXT = default(string), string lABEL = default(string), int? mASTERSPECIALNEEDID = default(int?), int? oRDERNR = default(int?), int? sPECIALNEEDID = default(int?), int? sPECIALNEEDSTUDENTID = default(int?), string sTARTDATE = default(string), string sVTEXT = default(string), bool? grantsExtendedTime = default(bool?))
		{
			// Each argument is copied straight onto its property with no checks, so any argument
			// left out leaves that property null.
			ENDDATE = eNDDATE;
			ENTEXT = eNTEXT;
			HASEXTRATEXT = hASEXTRATEXT;
			EXTRATEXT = eXTRATEXT;
			LABEL = lABEL;
			MASTERSPECIALNEEDID = mASTERSPECIALNEEDID;
			ORDERNR = oRDERNR;
			SPECIALNEEDID = sPECIALNEEDID;
			SPECIALNEEDSTUDENTID = sPECIALNEEDSTUDENTID;
			STARTDATE = sTARTDATE;
			SVTEXT = sVTEXT;
			GrantsExtendedTime = grantsExtendedTime;
		}

		/// <summary>
		/// ENDDATE and STARTDATE stay raw strings; nothing here parses or checks their format, so
		/// callers must parse them.
		/// </summary>
		[JsonProperty(PropertyName = "ENDDATE")]
		public string ENDDATE { get; set; }

		[JsonProperty(PropertyName = "ENTEXT")]
		public string ENTEXT { get; set; }

		/// <summary>
		/// HASEXTRATEXT is set independently of EXTRATEXT, and nothing here keeps the two
		/// consistent.
		/// </summary>
		[JsonProperty(PropertyName = "HASEXTRATEXT")]
		public bool? HASEXTRATEXT { get; set; }

		[JsonProperty(PropertyName = "EXTRATEXT")]
		public string EXTRATEXT { get; set; }

		[JsonProperty(PropertyName = "LABEL")]
		public string LABEL { get; set; }

		[JsonProperty(PropertyName = "MASTERSPECIALNEEDID")]
		public int? MASTERSPECIALNEEDID { get; set; }

		[JsonProperty(PropertyName = "ORDERNR")]
		public int? ORDERNR { get; set; }

		[JsonProperty(PropertyName = "SPECIALNEEDID")]
		public int? SPECIALNEEDID { get; set; }

		[JsonProperty(PropertyName = "SPECIALNEEDSTUDENTID")]
		public int? SPECIALNEEDSTUDENTID { get; set; }

		[JsonProperty(PropertyName = "STARTDATE")]
		public string STARTDATE { get; set; }

		[JsonProperty(PropertyName = "SVTEXT")]
		public string SVTEXT { get; set; }

		/// <summary>
		/// This wire key is mixed case, unlike the others. Each JsonProperty name must match the
		/// incoming key or that value is left null.
		/// </summary>
		[JsonProperty(PropertyName = "GrantsExtendedTime")]
		public bool? GrantsExtendedTime { get; set; }

	}
}
