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
	/// Identity data for the current access token, as returned by the whoami call. Every field is
	/// nullable.
	/// </summary>
	public class WhoamiDTO
	{
		/// <summary>
		/// Initializes a new instance of the WhoamiDTO class.
		/// </summary>
		public WhoamiDTO() { }

		/// <summary>
		/// Initializes a new instance of the WhoamiDTO class.
		/// </summary>
		public WhoamiDTO(bool? isAuthenticated = default(bool?), string fullName = default(string), string liUid = default(string), string liUdomain = default(string), string email = default(string), string pnr = default(string), string givenName = default(string), string familyName = default(string), long? tTL = default(long?), string expires = default(string), bool? canOverride = default(bool?))
		{
			IsAuthenticated = isAuthenticated;
			FullName = fullName;
			LiUid = liUid;
			LiUdomain = liUdomain;
			Email = email;
			Pnr = pnr;
			GivenName = givenName;
			FamilyName = familyName;
			// TTL is a long and nullable; its unit is not fixed here.
			TTL = tTL;
			Expires = expires;
			CanOverride = canOverride;
		}

		[JsonProperty(PropertyName = "IsAuthenticated")]
		public bool? IsAuthenticated { get; set; }

		[JsonProperty(PropertyName = "FullName")]
		public string FullName { get; set; }

		/// <summary>
		/// The odd casing is the exact JSON key and must be kept.
		/// </summary>
		[JsonProperty(PropertyName = "LiUid")]
		public string LiUid { get; set; }

		[JsonProperty(PropertyName = "LiUdomain")]
		public string LiUdomain { get; set; }

		[JsonProperty(PropertyName = "Email")]
		public string Email { get; set; }

		/// <summary>
		/// Holds a personal identity number, so keep it out of logs.
		/// </summary>
		[JsonProperty(PropertyName = "Pnr")]
		public string Pnr { get; set; }

		[JsonProperty(PropertyName = "GivenName")]
		public string GivenName { get; set; }

		[JsonProperty(PropertyName = "FamilyName")]
		public string FamilyName { get; set; }

		[JsonProperty(PropertyName = "TTL")]
		public long? TTL { get; set; }

		/// <summary>
		/// The expiry arrives as an unparsed string.
		/// </summary>
		[JsonProperty(PropertyName = "Expires")]
		public string Expires { get; set; }

		/// <summary>
		/// Null when the server leaves it out; treat it apart from false.
		/// </summary>
		[JsonProperty(PropertyName = "CanOverride")]
		public bool? CanOverride { get; set; }

	}
}
