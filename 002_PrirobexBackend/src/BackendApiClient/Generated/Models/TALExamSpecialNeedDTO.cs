/*
 * Wraps a single nullable integer under the JSON key SPECIALNEEDSTUDENTID, which Json.NET reads or
 * writes. It is null when the key is absent or when the parameterless constructor is used.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALExamSpecialNeedDTO
    {
        public TALExamSpecialNeedDTO()
        {
        }
        
        public TALExamSpecialNeedDTO(int? sPECIALNEEDSTUDENTID = default(int?))
        {
            SPECIALNEEDSTUDENTID = sPECIALNEEDSTUDENTID;
        }

        [JsonProperty(PropertyName = "SPECIALNEEDSTUDENTID")]
        public int? SPECIALNEEDSTUDENTID { get; set; }
    }
}
