/*
 * Pairs the shared paging block under key resultset with a GetCourseEvaluationsResult under key
 * customResult. It is the metadata of
 * GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult, whose results are
 * CourseEvaluationDTO records.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataGetCourseEvaluationsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataGetCourseEvaluationsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataGetCourseEvaluationsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataGetCourseEvaluationsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataGetCourseEvaluationsResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), GetCourseEvaluationsResult customResult = default(GetCourseEvaluationsResult))
        {
            // Both are stored as given; resultset defaults to null and customResult to the default
            // of GetCourseEvaluationsResult.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// Null when the resultset key is absent, so check it before reading Count, Offset, Limit
        /// or TotalResultCount.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public GetCourseEvaluationsResult CustomResult { get; set; }

    }
}
