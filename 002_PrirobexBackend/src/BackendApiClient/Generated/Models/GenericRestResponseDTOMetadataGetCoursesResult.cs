/*
 * Pairs the shared paging block under key resultset with a GetCoursesResult under key
 * customResult, following the same two-property shape as the other metadata types in these models.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataGetCoursesResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataGetCoursesResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataGetCoursesResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataGetCoursesResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataGetCoursesResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), GetCoursesResult customResult = default(GetCoursesResult))
        {
            // Both are stored as given; calling this with no arguments leaves the same defaults as
            // the parameterless constructor.
            Resultset = resultset;
            CustomResult = customResult;
        }

        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// Written under the exact key customResult.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public GetCoursesResult CustomResult { get; set; }

    }
}
