using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOTALExamSpecialNeedDTOObject
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTALExamSpecialNeedDTOObject class.
        /// </summary>
        public GenericRestResponseDTOTALExamSpecialNeedDTOObject()
        {
            // Deserialization enters here, and Results stays null until the JSON is applied.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTALExamSpecialNeedDTOObject class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOTALExamSpecialNeedDTOObject(GenericRestResponseDTOMetadataObject metadata = default(GenericRestResponseDTOMetadataObject), IList<TALExamSpecialNeedDTO> results = default(IList<TALExamSpecialNeedDTO>))
        {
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
        public GenericRestResponseDTOMetadataObject Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<TALExamSpecialNeedDTO> Results { get; set; }

    }
}
