using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOTALExamDTOTALUnbookingResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTALExamDTOTALUnbookingResult class.
        /// </summary>
        public GenericRestResponseDTOTALExamDTOTALUnbookingResult()
        {
            // Properties are populated after this constructor, so CustomInit sees nulls.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOTALExamDTOTALUnbookingResult class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOTALExamDTOTALUnbookingResult(GenericRestResponseDTOMetadataTALUnbookingResult metadata = default(GenericRestResponseDTOMetadataTALUnbookingResult), IList<TALExamDTO> results = default(IList<TALExamDTO>))
        {
            Metadata = metadata;
            Results = results;
            // CustomInit comes after the assignments so it can see the values passed in.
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
        public GenericRestResponseDTOMetadataTALUnbookingResult Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<TALExamDTO> Results { get; set; }

    }
}
