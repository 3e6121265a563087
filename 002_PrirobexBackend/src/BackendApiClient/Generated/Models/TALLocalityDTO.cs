/*
 * Holds the same three string members and JSON keys as TALFacultyDTO, but the two are distinct
 * types. Code that takes one cannot take the other without copying the fields. Any missing key
 * leaves its member null.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALLocalityDTO
    {
        public TALLocalityDTO()
        {
        }
        
        public TALLocalityDTO(string kOD = default(string), string bENAMNS = default(string), string bENAMNE = default(string))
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
