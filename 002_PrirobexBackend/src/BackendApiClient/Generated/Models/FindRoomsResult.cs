namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Custom result for a room search, carrying only a result code.
    /// </summary>
    public class FindRoomsResult
    {
        /// <summary>
        /// Initializes a new instance of the FindRoomsResult class.
        /// </summary>
        public FindRoomsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindRoomsResult class.
        /// </summary>
        public FindRoomsResult(FindRoomsResultCode findRoomsResultCode = default(FindRoomsResultCode))
        {
            // Without an argument the code takes the enum's default value, not null, since the
            // property type is not nullable.
            this.FindRoomsResultCode = findRoomsResultCode;
        }

        /// <summary>
        /// Non-nullable, so a missing JSON field still yields the enum's default value.
        /// </summary>
        [JsonProperty(PropertyName = "FindRoomsResultCode")]
        public FindRoomsResultCode FindRoomsResultCode { get; set; }

    }
}
