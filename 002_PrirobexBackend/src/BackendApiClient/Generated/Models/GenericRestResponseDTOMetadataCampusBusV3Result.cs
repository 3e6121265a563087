/*
 * Pairs the shared paging block, GenericRestResponseDTOMetadataResultset under key resultset, with
 * a CampusBusV3Result under key customResult. It is the metadata half of
 * GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataCampusBusV3Result
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataCampusBusV3Result class.
        /// </summary>
        public GenericRestResponseDTOMetadataCampusBusV3Result()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataCampusBusV3Result class.
        /// </summary>
        public GenericRestResponseDTOMetadataCampusBusV3Result(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), CampusBusV3Result customResult = default(CampusBusV3Result))
        {
            // Both values are stored as given; customResult defaults to the default of
            // CampusBusV3Result.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// Null when the resultset key is missing, so check it before reading the paging counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public CampusBusV3Result CustomResult { get; set; }

    }
}
