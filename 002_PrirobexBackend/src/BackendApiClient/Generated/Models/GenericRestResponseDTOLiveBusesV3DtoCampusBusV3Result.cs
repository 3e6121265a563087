/*
 * Wraps a list of LiveBusesV3Dto items with response metadata under the lowercase JSON keys
 * metadata and results. Its metadata type, GenericRestResponseDTOMetadataCampusBusV3Result,
 * carries a CampusBusV3Result as the custom part. That keeps it separate from the V2 envelope's
 * metadata, even though both share the paging block.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result class.
        /// </summary>
        public GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result class.
        /// </summary>
        public GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result(GenericRestResponseDTOMetadataCampusBusV3Result metadata = default(GenericRestResponseDTOMetadataCampusBusV3Result), System.Collections.Generic.IList<LiveBusesV3Dto> results = default(System.Collections.Generic.IList<LiveBusesV3Dto>))
        {
            // Arguments are stored as given, and the list is the caller's instance, not a copy.
            Metadata = metadata;
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataCampusBusV3Result Metadata { get; set; }

        /// <summary>
        /// Null when the results key is missing, so check it before enumerating.
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<LiveBusesV3Dto> Results { get; set; }

    }
}
