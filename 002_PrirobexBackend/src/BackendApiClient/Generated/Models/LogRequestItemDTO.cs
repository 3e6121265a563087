using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side log request item
    /// </summary>
    public partial class LogRequestItemDTO
    {
        /// <summary>
        /// Initializes a new instance of the LogRequestItemDTO class.
        /// </summary>
        public LogRequestItemDTO()
        {
            // All fields are null until they are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LogRequestItemDTO class.
        /// </summary>
        public LogRequestItemDTO(string requestUri = default(string), long? requestDurationMillis = default(long?), long? statusCode = default(long?), string exception = default(string), string timestampUtc = default(string))
        {
            // RequestUri and Exception are plain strings, stored as given.
            RequestUri = requestUri;
            RequestDurationMillis = requestDurationMillis;
            // StatusCode is nullable, so a request that failed before any response can carry null
            // here with Exception set.
            StatusCode = statusCode;
            Exception = exception;
            TimestampUtc = timestampUtc;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets log request uri
        /// </summary>
        [JsonProperty(PropertyName = "RequestUri")]
        public string RequestUri { get; set; }

        /// <summary>
        /// Gets or sets log request duration in milliseconds
        /// </summary>
        [JsonProperty(PropertyName = "RequestDurationMillis")]
        public long? RequestDurationMillis { get; set; }

        /// <summary>
        /// Gets or sets log request status code
        /// </summary>
        [JsonProperty(PropertyName = "StatusCode")]
        public long? StatusCode { get; set; }

        /// <summary>
        /// Gets or sets log request exception
        /// </summary>
        [JsonProperty(PropertyName = "Exception")]
        public string Exception { get; set; }

        /// <summary>
        /// Gets or sets utc timestamp when the entry was created to represent
        /// time when the request was triggered by a client
        /// </summary>
        [JsonProperty(PropertyName = "TimestampUtc")]
        public string TimestampUtc { get; set; }

    }
}
