/*
 * Holds one exam booking for JSON exchange through Newtonsoft: an event id, course and test codes,
 * a TALPreBookType and its message. Members not given to the constructor stay null.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALExamBookingDTO
    {
        /// <summary>
        /// Initializes a new instance of the TALExamBookingDTO class.
        /// </summary>
        public TALExamBookingDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TALExamBookingDTO class.
        /// </summary>
        public TALExamBookingDTO(int? eventId = default(int?), string courseCode = null, string testCode = null, TALPreBookType talPreBookType = null, string talPreBookMessage = null)
        {
            EventId = eventId;
            CourseCode = courseCode;
            TestCode = testCode;
            TalPreBookType = talPreBookType;
            TalPreBookMessage = talPreBookMessage;
        }

        /// <summary>
        /// The JSON names for eventId, courseCode and testCode are camel case, while TalPreBookType
        /// and TalPreBookMessage keep Pascal case.
        /// </summary>
        [JsonProperty(PropertyName = "eventId")]
        public int? EventId { get; set; }

        [JsonProperty(PropertyName = "courseCode")]
        public string CourseCode { get; set; }

        [JsonProperty(PropertyName = "testCode")]
        public string TestCode { get; set; }

        /// <summary>
        /// Deserializes as an object with a Name field, so it arrives as a new instance. Test it by
        /// Name, for example with IsMaxPlats, rather than by reference against the static fields.
        /// </summary>
        [JsonProperty(PropertyName = "TalPreBookType")]
        public TALPreBookType TalPreBookType { get; set; }

        [JsonProperty(PropertyName = "TalPreBookMessage")]
        public string TalPreBookMessage { get; set; }
    }
}
