namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Metadata with an untyped custom result, used by the calendar, schedule and group envelopes.
    /// </summary>
    public class GenericRestResponseDTOMetadataObject
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataObject class.
        /// </summary>
        public GenericRestResponseDTOMetadataObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOMetadataObject class.
        /// </summary>
        public GenericRestResponseDTOMetadataObject(GenericRestResponseDTOMetadataResultset resultset = default(GenericRestResponseDTOMetadataResultset), object customResult = default(object))
        {
            // Stored as given.
            Resultset = resultset;
            CustomResult = customResult;
        }

        [JsonProperty(PropertyName = "resultset")]
        public GenericRestResponseDTOMetadataResultset Resultset { get; set; }

        /// <summary>
        /// Typed as object, so Newtonsoft.Json fills it with a raw JSON token; callers must convert
        /// it themselves.
        /// </summary>
        [JsonProperty(PropertyName = "customResult")]
        public object CustomResult { get; set; }

    }
}
