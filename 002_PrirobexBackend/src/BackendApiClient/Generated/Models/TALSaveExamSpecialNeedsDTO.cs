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
	/// Request body for saving a student's special needs for one exam event. Both members are
	/// nullable and the constructor leaves them null when omitted, so a caller must set them
	/// explicitly.
	/// </summary>
	public class TALSaveExamSpecialNeedsDTO
	{
		/// <summary>
		/// Initializes a new instance of the TALSaveExamSpecialNeedsDTO
		/// class.
		/// </summary>
		public TALSaveExamSpecialNeedsDTO() { }

		/// <summary>
		/// Initializes a new instance of the TALSaveExamSpecialNeedsDTO
		/// class.
		/// </summary>
		public TALSaveExamSpecialNeedsDTO(int? eventId = default(int?), IList<TALExamSpecialNeedDTO> specialNeedsForExamination = default(IList<TALExamSpecialNeedDTO>))
		{
			EventId = eventId;
			SpecialNeedsForExamination = specialNeedsForExamination;
		}

		/// <summary>
		/// Serialized as "eventId" in camel case, unlike most other models here, so renaming the
		/// property alone keeps the wire name.
		/// </summary>
		[JsonProperty(PropertyName = "eventId")]
		public int? EventId { get; set; }

		/// <summary>
		/// A null list and an empty list serialize differently: null writes a JSON null, empty
		/// writes [].
		/// </summary>
		[JsonProperty(PropertyName = "specialNeedsForExamination")]
		public IList<TALExamSpecialNeedDTO> SpecialNeedsForExamination { get; set; }

	}
}
