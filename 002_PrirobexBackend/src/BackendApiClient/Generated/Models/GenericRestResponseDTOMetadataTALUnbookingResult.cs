/*
 * Pairs the shared paging block under key resultset with a TALUnbookingResult under key
 * customResult, following the layout of the other metadata types here.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataTALUnbookingResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALUnbookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALUnbookingResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALUnbookingResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALUnbookingResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), TALUnbookingResult customResult = default(TALUnbookingResult))
        {
            // Both values are stored as given; resultset defaults to null.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// Null when the resultset key is missing, so check it before reading the paging counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// An absent customResult key leaves the default of TALUnbookingResult.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public TALUnbookingResult CustomResult { get; set; }

    }
}
