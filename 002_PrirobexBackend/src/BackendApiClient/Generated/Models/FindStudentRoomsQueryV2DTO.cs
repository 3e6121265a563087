/*
 * Carries a second form of room search criteria as JSON: campus and building lists, start and end
 * times as strings, a list of room ids to skip, a limit, an identifier and an override time
 * string. Unlike FindStudentRoomsQueryDTO it has no offset, day filter, hour fields or near-me
 * values. The constructor copies its arguments as given.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class FindStudentRoomsQueryV2DTO
    {
        /// <summary>
        /// Initializes a new instance of the FindStudentRoomsQueryV2DTO class.
        /// </summary>
        public FindStudentRoomsQueryV2DTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindStudentRoomsQueryV2DTO class.
        /// </summary>
        public FindStudentRoomsQueryV2DTO(System.Collections.Generic.IList<string> campuses = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> buildings = default(System.Collections.Generic.IList<string>), string startDateTimeString = default(string), string endDateTimeString = default(string), System.Collections.Generic.IList<string> skipRoomsExtIds = default(System.Collections.Generic.IList<string>), int? limit = default(int?), string requestedByEvdevanId = default(string), string overrideDateTimeString = default(string))
        {
            Campuses = campuses;
            Buildings = buildings;
            StartDateTimeString = startDateTimeString;
            EndDateTimeString = endDateTimeString;
            SkipRoomsExtIds = skipRoomsExtIds;
            Limit = limit;
            RequestedByEvdevanId = requestedByEvdevanId;
            OverrideDateTimeString = overrideDateTimeString;
        }

        [JsonProperty(PropertyName = "Campuses")]
        public System.Collections.Generic.IList<string> Campuses { get; set; }

        [JsonProperty(PropertyName = "Buildings")]
        public System.Collections.Generic.IList<string> Buildings { get; set; }

        /// <summary>
        /// StartDateTimeString and EndDateTimeString are neither parsed nor compared here, so an
        /// end before the start, or an unreadable string, reaches the serializer unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "StartDateTimeString")]
        public string StartDateTimeString { get; set; }

        [JsonProperty(PropertyName = "EndDateTimeString")]
        public string EndDateTimeString { get; set; }

        /// <summary>
        /// SkipRoomsExtIds is stored by reference; a null list and an empty list do not produce the
        /// same JSON, so choose between them deliberately.
        /// </summary>
        [JsonProperty(PropertyName = "SkipRoomsExtIds")]
        public System.Collections.Generic.IList<string> SkipRoomsExtIds { get; set; }

        /// <summary>
        /// Limit is an unchecked int?; zero or negative values are not rejected here.
        /// </summary>
        [JsonProperty(PropertyName = "Limit")]
        public int? Limit { get; set; }

        [JsonProperty(PropertyName = "RequestedByEvdevanId")]
        public string RequestedByEvdevanId { get; set; }

        [JsonProperty(PropertyName = "OverrideDateTimeString")]
        public string OverrideDateTimeString { get; set; }

    }
}
