using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class GetNewsResultCode
    {
        /// <summary>
        /// Initializes a new instance of the GetNewsResultCode class.
        /// </summary>
        public GetNewsResultCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetNewsResultCode class.
        /// </summary>
        public GetNewsResultCode(string name = default)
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
