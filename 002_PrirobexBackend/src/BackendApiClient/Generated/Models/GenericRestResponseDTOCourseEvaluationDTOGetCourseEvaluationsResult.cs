/*
 * Wraps a list of CourseEvaluationDTO records with response metadata under the lowercase JSON keys
 * metadata and results. The metadata is a
 * GenericRestResponseDTOMetadataGetCourseEvaluationsResult, which pairs the shared paging block
 * with a GetCourseEvaluationsResult value.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult
        /// class.
        /// </summary>
        public GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult
        /// class.
        /// </summary>
        public GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult(GenericRestResponseDTOMetadataGetCourseEvaluationsResult metadata = default(GenericRestResponseDTOMetadataGetCourseEvaluationsResult), System.Collections.Generic.IList<CourseEvaluationDTO> results = default(System.Collections.Generic.IList<CourseEvaluationDTO>))
        {
            // Both arguments default to null and are stored as given, and the list is not copied.
            Metadata = metadata;
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataGetCourseEvaluationsResult Metadata { get; set; }

        /// <summary>
        /// Every field of a CourseEvaluationDTO is nullable, so an element can be present yet have
        /// all its fields null; an absent results key leaves this list itself null.
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<CourseEvaluationDTO> Results { get; set; }

    }
}
