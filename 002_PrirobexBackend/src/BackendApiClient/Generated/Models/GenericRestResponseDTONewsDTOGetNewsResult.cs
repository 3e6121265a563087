/*
 * Wraps a list of NewsDTO items with response metadata under the lowercase JSON keys metadata and
 * results. The metadata is a GenericRestResponseDTOMetadataGetNewsResult, which pairs the shared
 * paging block with a GetNewsResult value.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class GenericRestResponseDTONewsDTOGetNewsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTONewsDTOGetNewsResult class.
        /// </summary>
        public GenericRestResponseDTONewsDTOGetNewsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTONewsDTOGetNewsResult class.
        /// </summary>
        public GenericRestResponseDTONewsDTOGetNewsResult(GenericRestResponseDTOMetadataGetNewsResult metadata = default(GenericRestResponseDTOMetadataGetNewsResult), System.Collections.Generic.IList<NewsDTO> results = default(System.Collections.Generic.IList<NewsDTO>))
        {
            // Both arguments default to null and are stored as given, and the list is not copied.
            Metadata = metadata;
            Results = results;
        }

        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataGetNewsResult Metadata { get; set; }

        /// <summary>
        /// An absent results key leaves this null, so check it before enumerating.
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public System.Collections.Generic.IList<NewsDTO> Results { get; set; }

    }
}
