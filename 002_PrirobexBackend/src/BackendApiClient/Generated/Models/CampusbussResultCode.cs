using Microsoft.Rest;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class CampusbussResultCode
    {
        /// <summary>
        /// Initializes a new instance of the CampusbussResultCode class.
        /// </summary>
        public CampusbussResultCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CampusbussResultCode class.
        /// </summary>
        public CampusbussResultCode(string name = default)
        {
            // Name is null unless given; no check is applied.
            Name = name;
        }

        /// <summary>
        /// The JSON key stays "Name" even if this property is renamed.
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }
    }
}
