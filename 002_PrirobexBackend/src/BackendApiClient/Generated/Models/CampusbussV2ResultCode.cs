using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class CampusbussV2ResultCode
    {
        /// <summary>
        /// Initializes a new instance of the CampusbussV2ResultCode class.
        /// </summary>
        public CampusbussV2ResultCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CampusbussV2ResultCode class.
        /// </summary>
        public CampusbussV2ResultCode(string name = default)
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
