/*
 * Returns the outcome of a booking attempt: a result code object, a nullable Registered flag and
 * two lists of TALExamDTO. All four properties map to JSON keys of the same name, and any one
 * missing from the JSON stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class TALBookingResult
    {
        /// <summary>
        /// Initializes a new instance of the TALBookingResult class.
        /// </summary>
        public TALBookingResult()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the TALBookingResult class.
        /// </summary>
        public TALBookingResult(TALBookingResultCode bookingResultCode = default(TALBookingResultCode), bool? registered = default(bool?), IList<TALExamDTO> otherExamSuggestions = default(IList<TALExamDTO>), IList<TALExamDTO> limitingExams = default(IList<TALExamDTO>))
        {
            BookingResultCode = bookingResultCode;
            Registered = registered;
            OtherExamSuggestions = otherExamSuggestions;
            LimitingExams = limitingExams;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// default(TALBookingResultCode) is null because the code is a class. A constructor call
        /// without this argument therefore leaves BookingResultCode null, not set to one of the
        /// predefined codes.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "BookingResultCode")]
        public TALBookingResultCode BookingResultCode { get; set; }

        [JsonPropertyAttribute(PropertyName = "Registered")]
        public bool? Registered { get; set; }

        /// <summary>
        /// Either list can be null as well as empty.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "OtherExamSuggestions")]
        public IList<TALExamDTO> OtherExamSuggestions { get; set; }

        [JsonPropertyAttribute(PropertyName = "LimitingExams")]
        public IList<TALExamDTO> LimitingExams { get; set; }

    }
}
