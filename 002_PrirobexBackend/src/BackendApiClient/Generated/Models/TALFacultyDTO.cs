/*
 * Carries three strings, KOD, BENAMNS and BENAMNE, each mapped by Json.NET to a JSON key of the
 * same name. It has exactly the shape and keys of TALLocalityDTO, so the same JSON can fill either
 * type.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALFacultyDTO
    {
        public TALFacultyDTO()
        {
        }
        
        public TALFacultyDTO(string kOD = default(string), string bENAMNS = default(string), string bENAMNE = default(string))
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
