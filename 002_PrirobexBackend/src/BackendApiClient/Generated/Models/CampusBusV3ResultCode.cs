using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class CampusBusV3ResultCode
    {
        /// <summary>
        /// Initializes a new instance of the CampusBusV3ResultCode class.
        /// </summary>
        public CampusBusV3ResultCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CampusBusV3ResultCode class.
        /// </summary>
        public CampusBusV3ResultCode(string name = default)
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
