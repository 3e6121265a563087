using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult class.
        /// </summary>
        public GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult()
        {
            // During deserialization only this constructor runs, so CustomInit sees unset
            // properties here.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOStudentRoomBookingDTOBookRoomResult(GenericRestResponseDTOMetadataBookRoomResult metadata = default(GenericRestResponseDTOMetadataBookRoomResult), IList<StudentRoomBookingDTO> results = default(IList<StudentRoomBookingDTO>))
        {
            Metadata = metadata;
            // The list is stored as passed, with no copy and no null check.
            Results = results;
            // CustomInit runs after both assignments so it can rely on them.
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
        public GenericRestResponseDTOMetadataBookRoomResult Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<StudentRoomBookingDTO> Results { get; set; }

    }
}
