/*
 * Pairs the shared paging block under key resultset with an UnbookRoomResult under key
 * customResult, matching the layout of the other metadata types in these models.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataUnbookRoomResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataUnbookRoomResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataUnbookRoomResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataUnbookRoomResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataUnbookRoomResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), UnbookRoomResult customResult = default(UnbookRoomResult))
        {
            // Both are stored as given; resultset defaults to null and customResult to the default
            // of UnbookRoomResult.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// An absent resultset key leaves this null, so check it before reading the counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public UnbookRoomResult CustomResult { get; set; }

    }
}
