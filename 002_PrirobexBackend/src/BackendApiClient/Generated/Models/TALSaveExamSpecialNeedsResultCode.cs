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
    /// A string-backed result code rather than an enum, so a code name the client does not list
    /// still deserializes into an instance with that Name.
    /// </summary>
    public class TALSaveExamSpecialNeedsResultCode : ResultCodeBase
	{
		/// <summary>
		/// Initializes a new instance of the
		/// TALSaveExamSpecialNeedsResultCode class.
		/// </summary>
		public TALSaveExamSpecialNeedsResultCode() { CustomInit(); }

		/// <summary>
		/// Initializes a new instance of the
		/// TALSaveExamSpecialNeedsResultCode class.
		/// </summary>
		public TALSaveExamSpecialNeedsResultCode(string name = default(string))
		{
			Name = name;
			CustomInit();
		}

		/// <summary>
		/// Called from both constructors. When Newtonsoft builds an instance through the
		/// parameterless constructor, Name is still null here, so CustomInitCore runs only for
		/// instances built with a name, such as the static fields below.
		/// </summary>
		private void CustomInit()
		{
			if (Name != null)
			{ CustomInitCore(); }
		}

		[JsonProperty(PropertyName = "Name")]
		public string Name { get; set; }

		/// <summary>
		/// Exposes Name to ResultCodeBase, which works from this value.
		/// </summary>
		protected override string CodeName { get => Name; }

		/// <summary>
		/// Each static field is built with a non-null name, so CustomInitCore runs once for each
		/// during type initialization.
		/// </summary>
		public static readonly TALSaveExamSpecialNeedsResultCode Saved = new("Saved");
		public static readonly TALSaveExamSpecialNeedsResultCode ErrorNoBooking = new("ErrorNoBooking");
		public static readonly TALSaveExamSpecialNeedsResultCode ErrorExaminationIsCancelled = new("ErrorExaminationIsCancelled");
		public static readonly TALSaveExamSpecialNeedsResultCode ErrorExaminationIsClosedForBooking = new("ErrorExaminationIsClosedForBooking");
		public static readonly TALSaveExamSpecialNeedsResultCode ErrorNoSpecialNeedsTimePeriod = new("ErrorNoSpecialNeedsTimePeriod");
		/// <summary>
		/// The name says some needs may have been saved even though the result is a warning, so a
		/// caller cannot treat this code as "nothing changed".
		/// </summary>
		public static readonly TALSaveExamSpecialNeedsResultCode WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved = new("WarnSpecialNeedNotValidForStudentAndExaminationSomeMightHaveBeenSaved");
		public static readonly TALSaveExamSpecialNeedsResultCode InternalError = new("InternalError");
    }
}
