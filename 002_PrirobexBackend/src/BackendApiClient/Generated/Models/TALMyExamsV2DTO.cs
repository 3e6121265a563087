/*
 * Adds a PreBookings list to the two exam lists of TALMyExamsDTO. Its elements are the reduced
 * TALExamLightDTO, so each pre-booking carries only the twenty shared fields. The constructor
 * takes preBookings first, unlike TALMyExamsV3DTO's order, so positional calls cannot move between
 * the two unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALMyExamsV2DTO
    {
        public TALMyExamsV2DTO()
        {
        }
        
        public TALMyExamsV2DTO(IList<TALExamLightDTO> preBookings = default(IList<TALExamLightDTO>), IList<TALExamDTO> suggestedExams = default(IList<TALExamDTO>), IList<TALExamDTO> bookedExams = default(IList<TALExamDTO>))
        {
            PreBookings = preBookings;
            SuggestedExams = suggestedExams;
            BookedExams = bookedExams;
        }

        [JsonProperty(PropertyName = "PreBookings")]
        public IList<TALExamLightDTO> PreBookings { get; set; }

        [JsonProperty(PropertyName = "SuggestedExams")]
        public IList<TALExamDTO> SuggestedExams { get; set; }

        [JsonProperty(PropertyName = "BookedExams")]
        public IList<TALExamDTO> BookedExams { get; set; }
    }
}
