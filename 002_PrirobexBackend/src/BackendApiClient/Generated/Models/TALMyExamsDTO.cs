/*
 * Groups two lists of full TALExamDTO records, SuggestedExams and BookedExams, into one JSON
 * response. Either list is null when its key is missing, so callers check before iterating. The
 * constructor keeps the passed list references.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALMyExamsDTO
    {
        public TALMyExamsDTO()
        {
        }
        
        public TALMyExamsDTO(IList<TALExamDTO> suggestedExams = default(IList<TALExamDTO>), IList<TALExamDTO> bookedExams = default(IList<TALExamDTO>))
        {
            SuggestedExams = suggestedExams;
            BookedExams = bookedExams;
        }

        [JsonProperty(PropertyName = "SuggestedExams")]
        public IList<TALExamDTO> SuggestedExams { get; set; }

        [JsonProperty(PropertyName = "BookedExams")]
        public IList<TALExamDTO> BookedExams { get; set; }
    }
}
