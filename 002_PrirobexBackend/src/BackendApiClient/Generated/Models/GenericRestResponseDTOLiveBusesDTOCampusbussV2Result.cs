/*
 * Wraps a list of LiveBusesDTO items with response metadata under the lowercase JSON keys metadata
 * and results. The metadata is a GenericRestResponseDTOMetadataCampusbussV2Result, whose custom
 * part is a CampusbussV2Result rather than the CampusbussResult used by the CBDeparture and
 * CBRoute envelopes.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOLiveBusesDTOCampusbussV2Result
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOLiveBusesDTOCampusbussV2Result class.
        /// </summary>
        public GenericRestResponseDTOLiveBusesDTOCampusbussV2Result()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOLiveBusesDTOCampusbussV2Result class.
        /// </summary>
        public GenericRestResponseDTOLiveBusesDTOCampusbussV2Result(GenericRestResponseDTOMetadataCampusbussV2Result metadata = default(GenericRestResponseDTOMetadataCampusbussV2Result), System.Collections.Generic.IList<LiveBusesDTO> results = default(System.Collections.Generic.IList<LiveBusesDTO>))
        {
            // Both arguments default to null and are stored as given; nothing requires them to be
            // set together, or the list to match the paging counts.
            Metadata = metadata;
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataCampusbussV2Result Metadata { get; set; }

        /// <summary>
        /// An absent results key leaves this null, so check it before enumerating.
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<LiveBusesDTO> Results { get; set; }

    }
}
