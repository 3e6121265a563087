/*
 * Pairs the shared paging block under key resultset with a FindRoomsResult under key customResult.
 * FindRoomsResult in turn holds a single FindRoomsResultCode, so the custom part of this metadata
 * carries one result code.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataFindRoomsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataFindRoomsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataFindRoomsResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataFindRoomsResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataFindRoomsResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), FindRoomsResult customResult = default(FindRoomsResult))
        {
            // Both arguments default to null and are stored as given.
            Resultset = resultset;
            CustomResult = customResult;
        }

        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// A missing customResult key leaves this null, so read the code through a null check.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public FindRoomsResult CustomResult { get; set; }

    }
}
