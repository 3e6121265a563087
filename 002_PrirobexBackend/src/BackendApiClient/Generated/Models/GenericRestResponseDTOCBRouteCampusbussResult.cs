/*
 * Wraps a list of CBRoute items with response metadata under the lowercase JSON keys metadata and
 * results. It uses the same metadata type as the CBDeparture envelope,
 * GenericRestResponseDTOMetadataCampusbussResult, so the paging block and the CampusbussResult
 * custom part are read the same way for routes and departures.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOCBRouteCampusbussResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOCBRouteCampusbussResult class.
        /// </summary>
        public GenericRestResponseDTOCBRouteCampusbussResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOCBRouteCampusbussResult class.
        /// </summary>
        public GenericRestResponseDTOCBRouteCampusbussResult(GenericRestResponseDTOMetadataCampusbussResult metadata = default(GenericRestResponseDTOMetadataCampusbussResult), System.Collections.Generic.IList<CBRoute> results = default(System.Collections.Generic.IList<CBRoute>))
        {
            Metadata = metadata;
            // The list passed in is kept as the same instance, not copied.
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataCampusbussResult Metadata { get; set; }

        /// <summary>
        /// Null and empty are distinct: null comes from an absent or null key, and an empty list
        /// comes from [].
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<CBRoute> Results { get; set; }

    }
}
