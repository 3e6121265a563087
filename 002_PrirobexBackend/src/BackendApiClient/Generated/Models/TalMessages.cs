/*
 * Bundles six TalMessage objects, each a pair of Sv and En texts, into one JSON object keyed by
 * the message names. Json.NET builds each nested TalMessage with its own parameterless
 * constructor. A key absent from the payload leaves that member null, so reading a text takes two
 * null checks: one for the message and one for the string. The names form pairs, NotRegistered and
 * MissingPrerequisites, across three variants: Error, Error with OfferPrebook, and PreBooking
 * DidSucceedFormat.
 */
using System.Net.Http;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TalMessages
    {
        public TalMessages()
        {
        }
        
        /// <summary>
        /// Parameters follow the property order and each defaults to null. TalMessage instances are
        /// stored by reference, so one instance passed twice is shared by both members.
        /// </summary>
        public TalMessages(TalMessage talBookingErrorStudentNotRegistered = default(TalMessage), TalMessage talBookingErrorStudentMissingPrerequisites = default(TalMessage), TalMessage talBookingErrorStudentNotRegisteredOfferPrebook = default(TalMessage), TalMessage talBookingErrorStudentMissingPrerequisitesOfferPrebook = default(TalMessage), TalMessage talBookingPreBookingNotRegisteredDidSucceedFormat = default(TalMessage), TalMessage talBookingPreBookingMissingPrerequisitesDidSucceedFormat = default(TalMessage))
        {
            TalBookingErrorStudentNotRegistered = talBookingErrorStudentNotRegistered;
            TalBookingErrorStudentMissingPrerequisites = talBookingErrorStudentMissingPrerequisites;
            TalBookingErrorStudentNotRegisteredOfferPrebook = talBookingErrorStudentNotRegisteredOfferPrebook;
            TalBookingErrorStudentMissingPrerequisitesOfferPrebook = talBookingErrorStudentMissingPrerequisitesOfferPrebook;
            TalBookingPreBookingNotRegisteredDidSucceedFormat = talBookingPreBookingNotRegisteredDidSucceedFormat;
            TalBookingPreBookingMissingPrerequisitesDidSucceedFormat = talBookingPreBookingMissingPrerequisitesDidSucceedFormat;
        }

        [JsonProperty(PropertyName = "TalBookingErrorStudentNotRegistered")]
        public TalMessage TalBookingErrorStudentNotRegistered { get; set; }

        [JsonProperty(PropertyName = "TalBookingErrorStudentMissingPrerequisites")]
        public TalMessage TalBookingErrorStudentMissingPrerequisites { get; set; }

        [JsonProperty(PropertyName = "TalBookingErrorStudentNotRegisteredOfferPrebook")]
        public TalMessage TalBookingErrorStudentNotRegisteredOfferPrebook { get; set; }

        [JsonProperty(PropertyName = "TalBookingErrorStudentMissingPrerequisitesOfferPrebook")]
        public TalMessage TalBookingErrorStudentMissingPrerequisitesOfferPrebook { get; set; }

        /// <summary>
        /// The two members ending in Format are TalMessage values like the rest. This type applies
        /// no formatting, so the caller fills any placeholders in their texts.
        /// </summary>
        [JsonProperty(PropertyName = "TalBookingPreBookingNotRegisteredDidSucceedFormat")]
        public TalMessage TalBookingPreBookingNotRegisteredDidSucceedFormat { get; set; }

        [JsonProperty(PropertyName = "TalBookingPreBookingMissingPrerequisitesDidSucceedFormat")]
        public TalMessage TalBookingPreBookingMissingPrerequisitesDidSucceedFormat { get; set; }
    }
}
