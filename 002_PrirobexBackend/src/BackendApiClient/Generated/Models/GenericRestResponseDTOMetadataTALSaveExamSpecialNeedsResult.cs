/*
 * Pairs the shared paging block under key resultset with a TALSaveExamSpecialNeedsResult under key
 * customResult, in the same layout as the other metadata types in these models.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataTALSaveExamSpecialNeedsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALSaveExamSpecialNeedsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALSaveExamSpecialNeedsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataTALSaveExamSpecialNeedsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataTALSaveExamSpecialNeedsResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), TALSaveExamSpecialNeedsResult customResult = default(TALSaveExamSpecialNeedsResult))
        {
            // Both are stored as given; resultset defaults to null and customResult to the default
            // of TALSaveExamSpecialNeedsResult.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// Null when the resultset key is absent, so check it before reading Count or the other
        /// counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public TALSaveExamSpecialNeedsResult CustomResult { get; set; }

    }
}
