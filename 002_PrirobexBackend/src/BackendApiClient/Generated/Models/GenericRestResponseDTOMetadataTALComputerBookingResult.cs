/*
 * Pairs the shared paging block under key resultset with a TALComputerBookingResult under key
 * customResult. The layout matches the other metadata types here; only the custom type differs.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataTALComputerBookingResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALComputerBookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALComputerBookingResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALComputerBookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALComputerBookingResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), TALComputerBookingResult customResult = default(TALComputerBookingResult))
        {
            // Both values are stored as given; calling this with no arguments gives the same state
            // as the parameterless constructor.
            Resultset = resultset;
            CustomResult = customResult;
        }

        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// Written under the exact key customResult; an absent key leaves the default of
        /// TALComputerBookingResult.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public TALComputerBookingResult CustomResult { get; set; }

    }
}
