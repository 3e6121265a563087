using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result class.
        /// </summary>
        public GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result()
        {
            // The serializer uses this constructor, so CustomInit sees empty properties.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result(GenericRestResponseDTOMetadataCampusBusV3Result metadata = default(GenericRestResponseDTOMetadataCampusBusV3Result), IList<TimeTableV3Dto> results = default(IList<TimeTableV3Dto>))
        {
            // The V3 metadata type is distinct from the V2 one, so the V2 and V3 wrappers cannot
            // share handling code without conversion.
            Metadata = metadata;
            Results = results;
            // CustomInit runs after the assignments in this constructor.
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
        public GenericRestResponseDTOMetadataCampusBusV3Result Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<TimeTableV3Dto> Results { get; set; }

    }
}
