/*
 * Pairs the shared paging block under key resultset with a TALComputerUnbookingResult under key
 * customResult, in the same two-property layout as the other metadata types here.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataTALComputerUnbookingResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALComputerUnbookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALComputerUnbookingResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALComputerUnbookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALComputerUnbookingResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), TALComputerUnbookingResult customResult = default(TALComputerUnbookingResult))
        {
            // Both are stored as given; resultset defaults to null and customResult to the default
            // of TALComputerUnbookingResult.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// An absent resultset key leaves this null, so check it before reading the paging
        /// counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public TALComputerUnbookingResult CustomResult { get; set; }

    }
}
