using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent a rest call response object with metadata and results
    /// </summary>
    public partial class GenericRestResponseDTOStudentCourseDTOGetCoursesResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentCourseDTOGetCoursesResult class.
        /// </summary>
        public GenericRestResponseDTOStudentCourseDTOGetCoursesResult()
        {
            // Newtonsoft.Json builds this type through the parameterless constructor and sets the
            // properties afterwards. So during deserialization CustomInit runs while Metadata and
            // Results are still null, and any defaults it sets are overwritten by values present
            // in the JSON.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GenericRestResponseDTOStudentCourseDTOGetCoursesResult class.
        /// </summary>
        /// <param name="metadata">Represent meta data in a rest respone with input
        /// like a rest call url, http response code and execution date and
        /// time</param>
        /// <param name="results">This a generic collection which represent reponse
        /// of a rest service resource, see MetaDataInfo for metadata description</param>
        public GenericRestResponseDTOStudentCourseDTOGetCoursesResult(GenericRestResponseDTOMetadataGetCoursesResult metadata = default(GenericRestResponseDTOMetadataGetCoursesResult), IList<StudentCourseDTO> results = default(IList<StudentCourseDTO>))
        {
            // Both arguments default to null, so an instance made with no arguments has neither
            // metadata nor results until they are assigned.
            Metadata = metadata;
            Results = results;
            // CustomInit is called last so it sees the assigned values and can adjust them. If it
            // is not implemented, the language removes this call.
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
        public GenericRestResponseDTOMetadataGetCoursesResult Metadata { get; set; }

        /// <summary>
        /// Gets or sets this a generic collection which represent reponse of a
        /// rest service resource, see MetaDataInfo for metadata description
        /// </summary>
        [JsonProperty(PropertyName = "results")]
        public IList<StudentCourseDTO> Results { get; set; }

    }
}
