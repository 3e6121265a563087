/*
 * Pairs the shared paging block under key resultset with a CampusbussResult under key
 * customResult. Both the CBDeparture and the CBRoute envelopes use this as their metadata, so a
 * change here affects both.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataCampusbussResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataCampusbussResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataCampusbussResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataCampusbussResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataCampusbussResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), CampusbussResult customResult = default(CampusbussResult))
        {
            // Both are stored as given; resultset defaults to null.
            Resultset = resultset;
            CustomResult = customResult;
        }

        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// Written under the exact key customResult; an absent key leaves the default of
        /// CampusbussResult.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public CampusbussResult CustomResult { get; set; }

    }
}
