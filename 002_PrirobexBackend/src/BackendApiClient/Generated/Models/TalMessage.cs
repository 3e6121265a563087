/*
 * Pairs two texts under the JSON keys Sv and En. Json.NET fills whichever keys appear and leaves
 * an absent one null, so callers need a fallback when reading either.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TalMessage
    {
        public TalMessage()
        {
        }
        
        public TalMessage(string sv = default(string), string en = default(string))
        {
            Sv = sv;
            En = en;
        }

        [JsonProperty(PropertyName = "Sv")]
        public string Sv { get; set; }

        [JsonProperty(PropertyName = "En")]
        public string En { get; set; }
    }
}
