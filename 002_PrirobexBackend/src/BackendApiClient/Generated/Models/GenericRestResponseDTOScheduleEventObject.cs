/*
 * Wraps a list of ScheduleEvent items with response metadata under the lowercase JSON keys
 * metadata and results. Its metadata is GenericRestResponseDTOMetadataObject, so the paging block
 * is typed but the custom part is plain object.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOScheduleEventObject
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOScheduleEventObject class.
        /// </summary>
        public GenericRestResponseDTOScheduleEventObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOScheduleEventObject class.
        /// </summary>
        public GenericRestResponseDTOScheduleEventObject(GenericRestResponseDTOMetadataObject metadata = default(GenericRestResponseDTOMetadataObject), System.Collections.Generic.IList<ScheduleEvent> results = default(System.Collections.Generic.IList<ScheduleEvent>))
        {
            Metadata = metadata;
            Results = results;
        }

        /// <summary>
        /// After Newtonsoft reads this, a JSON object in Metadata.CustomResult arrives as a
        /// JObject, so convert it before use.
        /// </summary>
        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataObject Metadata { get; set; }

        /// <summary>
        /// Null when the results key is missing, so check it before enumerating.
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<ScheduleEvent> Results { get; set; }

    }
}
