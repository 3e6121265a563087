/*
 * Pairs the shared paging block under key resultset with a GetNewsResult under key customResult,
 * and is the metadata of GenericRestResponseDTONewsDTOGetNewsResult.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataGetNewsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataGetNewsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataGetNewsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataGetNewsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataGetNewsResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), GetNewsResult customResult = default(GetNewsResult))
        {
            // Both values are stored as given; resultset defaults to null.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// An absent resultset key leaves this null, so check it before reading the paging
        /// counters.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// An absent customResult key leaves the default of GetNewsResult.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public GetNewsResult CustomResult { get; set; }

    }
}
