using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOStudentRoomDTOFindRoomsResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomDTOFindRoomsResult class.
        /// </summary>
        public GenericRestResponseDTOStudentRoomDTOFindRoomsResult()
        {
            // Deserialization uses this constructor, with properties assigned after CustomInit.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomDTOFindRoomsResult class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOStudentRoomDTOFindRoomsResult(GenericRestResponseDTOMetadataFindRoomsResult metadata = default(GenericRestResponseDTOMetadataFindRoomsResult), IList<StudentRoomDTO> results = default(IList<StudentRoomDTO>))
        {
            Metadata = metadata;
            // Results may be null or empty. An empty list and an absent key are different states.
            Results = results;
            // CustomInit comes last so it sees Metadata and Results already set.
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
        public GenericRestResponseDTOMetadataFindRoomsResult Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<StudentRoomDTO> Results { get; set; }

    }
}
