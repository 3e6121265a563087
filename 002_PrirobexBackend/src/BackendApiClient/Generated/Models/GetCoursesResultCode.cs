using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class GetCoursesResultCode
    {
        /// <summary>
        /// Initializes a new instance of the GetCoursesResultCode class.
        /// </summary>
        public GetCoursesResultCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetCoursesResultCode class.
        /// </summary>
        public GetCoursesResultCode(string name = default)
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
