using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class GetCourseEvaluationsResultCode
    {
        /// <summary>
        /// Initializes a new instance of the GetCourseEvaluationsResultCode class.
        /// </summary>
        public GetCourseEvaluationsResultCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetCourseEvaluationsResultCode class.
        /// </summary>
        public GetCourseEvaluationsResultCode(string name = default)
        {
            Name = name;
        }

        /// <summary>
        /// Name of the result code
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }
    }
}
