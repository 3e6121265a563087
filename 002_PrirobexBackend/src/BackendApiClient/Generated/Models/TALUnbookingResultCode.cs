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
    /// A string-backed result code; an unlisted name still deserializes, it just matches none of
    /// the static fields.
    /// </summary>
    public class TALUnbookingResultCode : ResultCodeBase
	{
		/// <summary>
		/// Initializes a new instance of the TALUnbookingResultCode class.
		/// </summary>
		public TALUnbookingResultCode() { CustomInit(); }

		/// <summary>
		/// Initializes a new instance of the TALUnbookingResultCode class.
		/// </summary>
		public TALUnbookingResultCode(string name = default(string))
		{
			Name = name;
			CustomInit();
		}

		/// <summary>
		/// Runs CustomInitCore only when Name is already set, so instances that Newtonsoft creates
		/// empty skip it.
		/// </summary>
		private void CustomInit()
		{
			if (Name != null)
			{ CustomInitCore(); }
		}

		[JsonProperty(PropertyName = "Name")]
		public string Name { get; set; }

		protected override string CodeName { get => Name; }

		public static readonly TALUnbookingResultCode DoneUnbookedStudent = new("DoneUnbookedStudent");
		public static readonly TALUnbookingResultCode ErrorExaminationDoesNotExist = new("ErrorExaminationDoesNotExist");
		public static readonly TALUnbookingResultCode ErrorAlreadyUnbooked = new("ErrorAlreadyUnbooked");
		public static readonly TALUnbookingResultCode ErrorExaminationIsCancelled = new("ErrorExaminationIsCancelled");
		/// <summary>
		/// The misspelling "ToLate" is part of the wire value, so correcting it would stop the code
		/// from matching.
		/// </summary>
		public static readonly TALUnbookingResultCode ErrorExaminationIsToLateforUnbooking = new("ErrorExaminationIsToLateforUnbooking");
		public static readonly TALUnbookingResultCode ErrorUnbookedNotAllowed = new("ErrorUnbookedNotAllowed");
		/// <summary>
		/// Listed beside the error codes, so a caller has to handle a confirmation step as well as
		/// success and failure.
		/// </summary>
		public static readonly TALUnbookingResultCode ConfirmUnbookStudent = new("ConfirmUnbookStudent");
		public static readonly TALUnbookingResultCode InternalError = new("InternalError");
    }
}
