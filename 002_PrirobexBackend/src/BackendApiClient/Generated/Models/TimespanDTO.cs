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
	/// One bookable time slot. The start and end are strings, and every other member is nullable,
	/// so absent keys come through as null.
	/// </summary>
	public class TimespanDTO
	{
		/// <summary>
		/// Initializes a new instance of the TimespanDTO class.
		/// </summary>
		public TimespanDTO() { }

		/// <summary>
		/// Initializes a new instance of the TimespanDTO class.
		/// </summary>
		public TimespanDTO(string startDateTimeString = default(string), int? daysToStartDate = default(int?), string endDateTimeString = default(string), bool? available = default(bool?), bool? bookedByMe = default(bool?), IList<int?> bookedByMeBookingIds = default(IList<int?>), string commentSv = default(string), string commentEn = default(string), bool? doesMatchQuery = default(bool?))
		{
			StartDateTimeString = startDateTimeString;
			// Nullable; null means the key was absent, not day zero.
			DaysToStartDate = daysToStartDate;
			EndDateTimeString = endDateTimeString;
			Available = available;
			BookedByMe = bookedByMe;
			// A list of nullable ids, so a single entry can itself be null. These ids are what
			// UnBookRoomAsync takes as bookingId.
			BookedByMeBookingIds = bookedByMeBookingIds;
			CommentSv = commentSv;
			CommentEn = commentEn;
			DoesMatchQuery = doesMatchQuery;
		}

		[JsonProperty(PropertyName = "StartDateTimeString")]
		public string StartDateTimeString { get; set; }

		[JsonProperty(PropertyName = "DaysToStartDate")]
		public int? DaysToStartDate { get; set; }

		[JsonProperty(PropertyName = "EndDateTimeString")]
		public string EndDateTimeString { get; set; }

		[JsonProperty(PropertyName = "Available")]
		public bool? Available { get; set; }

		[JsonProperty(PropertyName = "BookedByMe")]
		public bool? BookedByMe { get; set; }

		[JsonProperty(PropertyName = "BookedByMeBookingIds")]
		public IList<int?> BookedByMeBookingIds { get; set; }

		/// <summary>
		/// Swedish and English texts travel side by side, and the UI picks one; either may be null
		/// on its own.
		/// </summary>
		[JsonProperty(PropertyName = "CommentSv")]
		public string CommentSv { get; set; }

		[JsonProperty(PropertyName = "CommentEn")]
		public string CommentEn { get; set; }

		/// <summary>
		/// Null means the server did not report a match, which is not the same as false.
		/// </summary>
		[JsonProperty(PropertyName = "DoesMatchQuery")]
		public bool? DoesMatchQuery { get; set; }

	}
}
