/*
 * Pairs the shared paging block under key resultset with a TALBookingResult under key
 * customResult, using the same two-property layout as the other metadata types in these models.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataTALBookingResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALBookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALBookingResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALBookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALBookingResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), TALBookingResult customResult = default(TALBookingResult))
        {
            // Both are stored as given; resultset defaults to null and customResult to the default
            // of TALBookingResult.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// Null when the resultset key is absent, so check it before reading the counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public TALBookingResult CustomResult { get; set; }

    }
}
