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
	/// Outcome of unbooking a room. It echoes the user and room ids, holds the booking, and gives
	/// the result code plus error texts in Swedish and English.
	/// </summary>
	public class UnbookRoomResult
	{
		/// <summary>
		/// Initializes a new instance of the UnbookRoomResult class.
		/// </summary>
		public UnbookRoomResult() { }

		/// <summary>
		/// Initializes a new instance of the UnbookRoomResult class.
		/// </summary>
		public UnbookRoomResult(string evdevanId = default(string), string roomExtId = default(string), StudentRoomBookingDTO booking = default(StudentRoomBookingDTO), UnbookRoomResultCode unbookRoomResultCode = default(UnbookRoomResultCode), string errorSv = default(string), string errorEn = default(string))
		{
			EvdevanId = evdevanId;
			RoomExtId = roomExtId;
			Booking = booking;
			UnbookRoomResultCode = unbookRoomResultCode;
			ErrorSv = errorSv;
			ErrorEn = errorEn;
		}

		/// <summary>
		/// Echoes the user id returned by the server; the client does not set it.
		/// </summary>
		[JsonProperty(PropertyName = "EvdevanId")]
		public string EvdevanId { get; set; }

		[JsonProperty(PropertyName = "RoomExtId")]
		public string RoomExtId { get; set; }

		/// <summary>
		/// May be null, for example when no booking was found.
		/// </summary>
		[JsonProperty(PropertyName = "Booking")]
		public StudentRoomBookingDTO Booking { get; set; }

		[JsonProperty(PropertyName = "UnbookRoomResultCode")]
		public UnbookRoomResultCode UnbookRoomResultCode { get; set; }

		/// <summary>
		/// Error texts come in both languages and are null on success or when absent.
		/// </summary>
		[JsonProperty(PropertyName = "ErrorSv")]
		public string ErrorSv { get; set; }

		[JsonProperty(PropertyName = "ErrorEn")]
		public string ErrorEn { get; set; }
	}
}
