/*
 * Wraps a list of SBStudentGroupWithCourseEventsDTO items with response metadata under the
 * lowercase JSON keys metadata and results. Like the SBCourseEventWithGroupsDTO envelope, it uses
 * GenericRestResponseDTOMetadataObject, whose custom part is plain object with no fixed shape.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject class.
        /// </summary>
        public GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject class.
        /// </summary>
        public GenericRestResponseDTOSBStudentGroupWithCourseEventsDTOObject(GenericRestResponseDTOMetadataObject metadata = default(GenericRestResponseDTOMetadataObject), System.Collections.Generic.IList<SBStudentGroupWithCourseEventsDTO> results = default(System.Collections.Generic.IList<SBStudentGroupWithCourseEventsDTO>))
        {
            // Both are stored as given; nothing requires metadata when a list is present.
            Metadata = metadata;
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataObject Metadata { get; set; }

        /// <summary>
        /// An absent results key leaves this null, which differs from an empty list read from [].
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<SBStudentGroupWithCourseEventsDTO> Results { get; set; }

    }
}
