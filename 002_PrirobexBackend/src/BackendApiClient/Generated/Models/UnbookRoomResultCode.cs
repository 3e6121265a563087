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
	/// A string-backed result code for room unbooking; unknown names still deserialize.
	/// </summary>
	public class UnbookRoomResultCode : ResultCodeBase
	{
		/// <summary>
		/// Initializes a new instance of the UnbookRoomResultCode class.
		/// </summary>
		public UnbookRoomResultCode() { CustomInit(); }

		/// <summary>
		/// Initializes a new instance of the UnbookRoomResultCode class.
		/// </summary>
		public UnbookRoomResultCode(string name = default(string))
		{
			Name = name;
			CustomInit();
		}

		/// <summary>
		/// Skips CustomInitCore while Name is still null, as during Newtonsoft construction.
		/// </summary>
		private void CustomInit()
		{
			if (Name != null)
			{ CustomInitCore(); }
		}

		[JsonProperty(PropertyName = "Name")]
		public string Name { get; set; }

		protected override string CodeName { get => Name; }

		public static readonly UnbookRoomResultCode Success = new("Success");
		public static readonly UnbookRoomResultCode ErrorBookingNotFound = new("ErrorBookingNotFound");
		public static readonly UnbookRoomResultCode ErrorNotAllowedBookingNotStudentBooking = new("ErrorNotAllowedBookingNotStudentBooking");
		public static readonly UnbookRoomResultCode ErrorNotAllowedBookingDoesNotBelongToUnbooker = new("ErrorNotAllowedBookingDoesNotBelongToUnbooker");
		public static readonly UnbookRoomResultCode ErrorTooLateToUnbook = new("ErrorTooLateToUnbook");
		public static readonly UnbookRoomResultCode ErrorRoomNotFound = new("ErrorRoomNotFound");
		/// <summary>
		/// Kept apart from ErrorUnknownError and InternalError, so each maps to its own message.
		/// </summary>
		public static readonly UnbookRoomResultCode ErrorTimeEditError = new("ErrorTimeEditError");
		public static readonly UnbookRoomResultCode ErrorUnknownError = new("ErrorUnknownError");
		public static readonly UnbookRoomResultCode InternalError = new("InternalError");
    }
}
