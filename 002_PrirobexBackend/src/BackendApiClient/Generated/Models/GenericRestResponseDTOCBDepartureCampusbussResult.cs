/*
 * Wraps a list of CBDeparture items with response metadata in one JSON object under the lowercase
 * keys metadata and results. The metadata is a GenericRestResponseDTOMetadataCampusbussResult,
 * which pairs the shared paging block GenericRestResponseDTOMetadataResultset with a
 * CampusbussResult.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOCBDepartureCampusbussResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOCBDepartureCampusbussResult class.
        /// </summary>
        public GenericRestResponseDTOCBDepartureCampusbussResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOCBDepartureCampusbussResult class.
        /// </summary>
        public GenericRestResponseDTOCBDepartureCampusbussResult(GenericRestResponseDTOMetadataCampusbussResult metadata = default(GenericRestResponseDTOMetadataCampusbussResult), System.Collections.Generic.IList<CBDeparture> results = default(System.Collections.Generic.IList<CBDeparture>))
        {
            // Both arguments default to null and are stored as given; nothing ties a non-null
            // results list to non-null metadata.
            Metadata = metadata;
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataCampusbussResult Metadata { get; set; }

        /// <summary>
        /// An absent results key leaves this null, so check it before enumerating.
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<CBDeparture> Results { get; set; }

    }
}
