using Microsoft.Rest;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Each property maps to a fixed JSON key. Newtonsoft uses the parameterless constructor when
    /// deserializing, so any key absent from the payload leaves its property null.
    /// </summary>
    public class TALDepartmentDTO
    {
        /// <summary>
        /// Initializes a new instance of the TALDepartmentDTO class.
        /// </summary>
        public TALDepartmentDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TALDepartmentDTO class.
        /// </summary>
        public TALDepartmentDTO(string kOD = null, string bENAMNS = null, string bENAMNE = null)
        {
            KOD = kOD;
            BENAMNS = bENAMNS;
            BENAMNE = bENAMNE;
        }

        [JsonProperty(PropertyName = "KOD")]
        public string KOD { get; set; }

        [JsonProperty(PropertyName = "BENAMNS")]
        public string BENAMNS { get; set; }

        [JsonProperty(PropertyName = "BENAMNE")]
        public string BENAMNE { get; set; }
    }
}
