using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side log location item
    /// </summary>
    public partial class LogLocationItemDTO
    {
        /// <summary>
        /// Initializes a new instance of the LogLocationItemDTO class.
        /// </summary>
        public LogLocationItemDTO()
        {
            // Fields stay null until they are set, and Timeout is null when no timeout applies.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LogLocationItemDTO class.
        /// </summary>
        public LogLocationItemDTO(string caller = default(string), bool? success = default(bool?), long? timeElapsed = default(long?), long? timeout = default(long?), string timestampUtc = default(string))
        {
            Caller = caller;
            Success = success;
            TimeElapsed = timeElapsed;
            // Timeout and TimeElapsed are both in milliseconds. For example, a TimeElapsed of 5000
            // with a Timeout of 5000 means the location request ran for the full timeout.
            Timeout = timeout;
            // The timestamp is kept as a string in UTC and is not parsed here.
            TimestampUtc = timestampUtc;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets log calling location
        /// </summary>
        [JsonProperty(PropertyName = "Caller")]
        public string Caller { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether location was fetched
        /// successfully
        /// </summary>
        [JsonProperty(PropertyName = "Success")]
        public bool? Success { get; set; }

        /// <summary>
        /// Gets or sets how long the location Task was executed in milliseconds
        /// </summary>
        [JsonProperty(PropertyName = "TimeElapsed")]
        public long? TimeElapsed { get; set; }

        /// <summary>
        /// Gets or sets if the Request Location was triggered with a timeout
        /// this is the timeout in milliseconds
        /// </summary>
        [JsonProperty(PropertyName = "Timeout")]
        public long? Timeout { get; set; }

        /// <summary>
        /// Gets or sets utc timestamp when the entry was created to represent
        /// time when the request was triggered by a client
        /// </summary>
        [JsonProperty(PropertyName = "TimestampUtc")]
        public string TimestampUtc { get; set; }

    }
}
