/*
 * Holds the same three lists as TALMyExamsV2DTO, but here PreBookings contains full TALExamDTO
 * records. Each pre-booking therefore also exposes fields such as IsPnrPreBooked and
 * PreBookedType. The constructor takes preBookings last, and every list defaults to null and is
 * stored by reference.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALMyExamsV3DTO
    {
        public TALMyExamsV3DTO()
        {
        }
        
        public TALMyExamsV3DTO(IList<TALExamDTO> suggestedExams = default(IList<TALExamDTO>), IList<TALExamDTO> bookedExams = default(IList<TALExamDTO>), IList<TALExamDTO> preBookings = default(IList<TALExamDTO>))
        {
            SuggestedExams = suggestedExams;
            BookedExams = bookedExams;
            PreBookings = preBookings;
        }

        [JsonProperty(PropertyName = "SuggestedExams")]
        public IList<TALExamDTO> SuggestedExams { get; set; }

        [JsonProperty(PropertyName = "BookedExams")]
        public IList<TALExamDTO> BookedExams { get; set; }

        [JsonProperty(PropertyName = "PreBookings")]
        public IList<TALExamDTO> PreBookings { get; set; }
    }
}
