/*
 * Wraps a list of CalEvent items with response metadata under the lowercase JSON keys metadata and
 * results. Its metadata type, GenericRestResponseDTOMetadataObject, types the custom part as plain
 * object, so that part has no fixed shape.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOCalEventObject
    {
        /// <summary>
        /// Initializes a new instance of the GenericRestResponseDTOCalEventObject
        /// class.
        /// </summary>
        public GenericRestResponseDTOCalEventObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GenericRestResponseDTOCalEventObject
        /// class.
        /// </summary>
        public GenericRestResponseDTOCalEventObject(GenericRestResponseDTOMetadataObject metadata = default(GenericRestResponseDTOMetadataObject), System.Collections.Generic.IList<CalEvent> results = default(System.Collections.Generic.IList<CalEvent>))
        {
            Metadata = metadata;
            Results = results;
        }

        /// <summary>
        /// When Newtonsoft reads this, a JSON object in Metadata.CustomResult arrives as a JObject
        /// rather than a typed class, so callers must convert it themselves.
        /// </summary>
        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataObject Metadata { get; set; }

        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<CalEvent> Results { get; set; }

    }
}
