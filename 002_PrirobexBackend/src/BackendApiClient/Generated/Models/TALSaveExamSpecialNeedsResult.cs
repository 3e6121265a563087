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
	/// Response wrapper for saving exam special needs; it carries only the result code.
	/// </summary>
	public class TALSaveExamSpecialNeedsResult
	{
		/// <summary>
		/// Initializes a new instance of the TALSaveExamSpecialNeedsResult
		/// class.
		/// </summary>
		public TALSaveExamSpecialNeedsResult() { }

		/// <summary>
		/// Initializes a new instance of the TALSaveExamSpecialNeedsResult
		/// class.
		/// </summary>
		public TALSaveExamSpecialNeedsResult(TALSaveExamSpecialNeedsResultCode saveExamSpecialNeedsResultCode = default(TALSaveExamSpecialNeedsResultCode))
		{
			SaveExamSpecialNeedsResultCode = saveExamSpecialNeedsResultCode;
		}

		/// <summary>
		/// The wire name matches the property name exactly, so this key is case-sensitive for
		/// Newtonsoft only if the server relies on it.
		/// </summary>
		[JsonProperty(PropertyName = "SaveExamSpecialNeedsResultCode")]
		public TALSaveExamSpecialNeedsResultCode SaveExamSpecialNeedsResultCode { get; set; }

	}
}
