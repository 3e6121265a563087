using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult class.
        /// </summary>
        public GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult()
        {
            // Newtonsoft.Json uses this constructor, so CustomInit runs before the properties are
            // populated.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOStudentRoomBookingDTOUnbookRoomResult(GenericRestResponseDTOMetadataUnbookRoomResult metadata = default(GenericRestResponseDTOMetadataUnbookRoomResult), IList<StudentRoomBookingDTO> results = default(IList<StudentRoomBookingDTO>))
        {
            Metadata = metadata;
            // A null list is kept as null. Nothing here substitutes an empty list.
            Results = results;
            // This comes after the assignments so CustomInit can see the values passed in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets represent meta data in a rest respone with input like a
        /// rest call url, http response code and execution date and time
        /// </summary>
        [JsonProperty(PropertyName = "metadata")]
        public GenericRestResponseDTOMetadataUnbookRoomResult Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<StudentRoomBookingDTO> Results { get; set; }

    }
}
