using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOStudentRoomBookingDTOObject
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomBookingDTOObject class.
        /// </summary>
        public GenericRestResponseDTOStudentRoomBookingDTOObject()
        {
            // Deserialization enters here, before Metadata and Results are filled from the JSON.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomBookingDTOObject class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOStudentRoomBookingDTOObject(GenericRestResponseDTOMetadataObject metadata = default(GenericRestResponseDTOMetadataObject), IList<StudentRoomBookingDTO> results = default(IList<StudentRoomBookingDTO>))
        {
            Metadata = metadata;
            Results = results;
            // This runs after the assignments, so CustomInit may read or replace them.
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
        public GenericRestResponseDTOMetadataObject Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<StudentRoomBookingDTO> Results { get; set; }

    }
}
