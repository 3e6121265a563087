/*
 * Wraps a list of SBCourseEventWithGroupsDTO items with response metadata under the lowercase JSON
 * keys metadata and results. Its metadata, GenericRestResponseDTOMetadataObject, types the custom
 * part as plain object, as in the CalEvent and ScheduleEvent envelopes.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOSBCourseEventWithGroupsDTOObject
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOSBCourseEventWithGroupsDTOObject class.
        /// </summary>
        public GenericRestResponseDTOSBCourseEventWithGroupsDTOObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOSBCourseEventWithGroupsDTOObject class.
        /// </summary>
        public GenericRestResponseDTOSBCourseEventWithGroupsDTOObject(GenericRestResponseDTOMetadataObject metadata = default(GenericRestResponseDTOMetadataObject), System.Collections.Generic.IList<SBCourseEventWithGroupsDTO> results = default(System.Collections.Generic.IList<SBCourseEventWithGroupsDTO>))
        {
            // Both arguments default to null and are stored as given, and the list is not copied.
            Metadata = metadata;
            Results = results;
        }

        /// <summary>
        /// Metadata.CustomResult is typed object, so after Newtonsoft reads it, a JSON object there
        /// is a JObject rather than a typed class and must be converted by the caller.
        /// </summary>
        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataObject Metadata { get; set; }

        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<SBCourseEventWithGroupsDTO> Results { get; set; }

    }
}
