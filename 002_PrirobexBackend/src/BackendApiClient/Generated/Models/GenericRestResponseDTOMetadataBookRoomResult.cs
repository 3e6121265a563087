/*
 * Pairs the shared paging block, a GenericRestResponseDTOMetadataResultset under key resultset,
 * with a BookRoomResult under key customResult. Its shape matches the other metadata types in
 * these models; only the CustomResult type differs.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class GenericRestResponseDTOMetadataBookRoomResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataBookRoomResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataBookRoomResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataBookRoomResult class.
        /// </summary>
        public GenericRestResponseDTOMetadataBookRoomResult(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), BookRoomResult customResult = default(BookRoomResult))
        {
            // resultset defaults to null and customResult to the default of BookRoomResult; both
            // are stored as given.
            Resultset = resultset;
            CustomResult = customResult;
        }

        /// <summary>
        /// An absent resultset key leaves this null, so the paging counters cannot be read without
        /// a null check.
        /// </summary>
        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        [JsonProperty(PropertyName = "customResult")]
        public BookRoomResult CustomResult { get; set; }

    }
}
