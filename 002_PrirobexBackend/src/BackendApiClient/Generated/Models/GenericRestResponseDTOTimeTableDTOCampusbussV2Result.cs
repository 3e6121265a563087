using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOTimeTableDTOCampusbussV2Result
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTimeTableDTOCampusbussV2Result class.
        /// </summary>
        public GenericRestResponseDTOTimeTableDTOCampusbussV2Result()
        {
            // CustomInit runs before deserialized values arrive.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTimeTableDTOCampusbussV2Result class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOTimeTableDTOCampusbussV2Result(GenericRestResponseDTOMetadataCampusbussV2Result metadata = default(GenericRestResponseDTOMetadataCampusbussV2Result), IList<TimeTableDTO> results = default(IList<TimeTableDTO>))
        {
            Metadata = metadata;
            Results = results;
            // CustomInit comes last so it sees the V2 metadata and timetable list.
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
        public GenericRestResponseDTOMetadataCampusbussV2Result Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<TimeTableDTO> Results { get; set; }

    }
}
