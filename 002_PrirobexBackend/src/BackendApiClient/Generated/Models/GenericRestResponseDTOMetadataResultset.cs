/*
 * Holds four optional paging counters, count, offset, limit and totalResultCount, under lowercase
 * JSON keys; each metadata type in these models nests one under the key resultset.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataResultset
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataResultset class.
        /// </summary>
        public GenericRestResponseDTOMetadataResultset()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataResultset class.
        /// </summary>
        public GenericRestResponseDTOMetadataResultset(long? count = default(long?), long? offset = default(long?), long? limit = default(long?), long? totalResultCount = default(long?))
        {
            // The four values are stored as given and never cross-checked, so nothing guarantees
            // that Count is at most Limit, or that Offset plus Count stays within
            // TotalResultCount.
            Count = count;
            Offset = offset;
            Limit = limit;
            TotalResultCount = totalResultCount;
        }

        /// <summary>
        /// For example, Newtonsoft reading {"count":5,"totalResultCount":12} sets Count to 5 and
        /// TotalResultCount to 12, and leaves Offset and Limit null.
        /// </summary>
        [JsonProperty(PropertyName = "count")]
        public long? Count { get; set; }

        [JsonProperty(PropertyName = "offset")]
        public long? Offset { get; set; }

        [JsonProperty(PropertyName = "limit")]
        public long? Limit { get; set; }

        [JsonProperty(PropertyName = "totalResultCount")]
        public long? TotalResultCount { get; set; }

    }
}
