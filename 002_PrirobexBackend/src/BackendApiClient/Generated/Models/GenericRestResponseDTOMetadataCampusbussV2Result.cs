/*
 * Pairs the shared paging block under key resultset with a CampusbussV2Result under key
 * customResult, and serves as the metadata of
 * GenericRestResponseDTOLiveBusesDTOCampusbussV2Result.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataCampusbussV2Result
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataCampusbussV2Result class.
        /// </summary>
        public GenericRestResponseDTOMetadataCampusbussV2Result()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataCampusbussV2Result class.
        /// </summary>
        public GenericRestResponseDTOMetadataCampusbussV2Result(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), CampusbussV2Result customResult = default(CampusbussV2Result))
        {
            // Both values are stored as given; resultset defaults to null and customResult to the
            // default of CampusbussV2Result.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// An absent resultset key leaves this null, so the paging counters need a null check
        /// first.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public CampusbussV2Result CustomResult { get; set; }

    }
}
