using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public partial class LocalizedStringDTO
    {
        /// <summary>
        /// Initializes a new instance of the LocalizedStringDTO class.
        /// </summary>
        public LocalizedStringDTO()
        {
            // Both texts are null until they are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LocalizedStringDTO class.
        /// </summary>
        public LocalizedStringDTO(string sv = default(string), string en = default(string))
        {
            Sv = sv;
            En = en;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON keys here are lowercase "sv" and "en", unlike the PascalCase keys in the other
        /// models. Changing the case breaks the mapping.
        /// </summary>
        [JsonProperty(PropertyName = "sv")]
        public string Sv { get; set; }

        /// <summary>
        /// English may be null on its own, so callers choosing a language need a fallback.
        /// </summary>
        [JsonProperty(PropertyName = "en")]
        public string En { get; set; }

    }
}
