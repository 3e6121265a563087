/*
 * Carries room search criteria as one JSON object, with each value tied by JsonProperty to a key
 * of the same name. The criteria are campus and building lists, a day filter, a start hour and
 * booking length, the near-me flag with its ShowRoomsNearMeLat and ShowRoomsNearMeLon values,
 * paging values, an identifier and a free text field. The constructor copies its arguments into
 * the properties without validation or defaulting, so whatever the caller sets, nulls included, is
 * what gets serialized.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class FindStudentRoomsQueryDTO
    {
        /// <summary>
        /// Initializes a new instance of the FindStudentRoomsQueryDTO class.
        /// </summary>
        public FindStudentRoomsQueryDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FindStudentRoomsQueryDTO class.
        /// </summary>
        public FindStudentRoomsQueryDTO(System.Collections.Generic.IList<string> campuses = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> buildings = default(System.Collections.Generic.IList<string>), string dayFilter = default(string), int? startHour = default(int?), int? bookingLength = default(int?), bool? showEvenUnavailableRooms = default(bool?), bool? showRoomsNearMe = default(bool?), double? showRoomsNearMeLat = default(double?), double? showRoomsNearMeLon = default(double?), int? offset = default(int?), int? limit = default(int?), string requestedByEvdevanId = default(string), string query = default(string))
        {
            // The lists are stored by reference, not copied, so editing the caller's list after
            // construction changes what is later serialized.
            Campuses = campuses;
            Buildings = buildings;
            DayFilter = dayFilter;
            StartHour = startHour;
            BookingLength = bookingLength;
            ShowEvenUnavailableRooms = showEvenUnavailableRooms;
            ShowRoomsNearMe = showRoomsNearMe;
            ShowRoomsNearMeLat = showRoomsNearMeLat;
            ShowRoomsNearMeLon = showRoomsNearMeLon;
            Offset = offset;
            Limit = limit;
            RequestedByEvdevanId = requestedByEvdevanId;
            Query = query;
        }

        [JsonProperty(PropertyName = "Campuses")]
        public System.Collections.Generic.IList<string> Campuses { get; set; }

        [JsonProperty(PropertyName = "Buildings")]
        public System.Collections.Generic.IList<string> Buildings { get; set; }

        /// <summary>
        /// DayFilter is a free string; nothing here restricts its values.
        /// </summary>
        [JsonProperty(PropertyName = "DayFilter")]
        public string DayFilter { get; set; }

        /// <summary>
        /// StartHour and BookingLength are unchecked int?; negative or out-of-range numbers pass
        /// through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "StartHour")]
        public int? StartHour { get; set; }

        [JsonProperty(PropertyName = "BookingLength")]
        public int? BookingLength { get; set; }

        [JsonProperty(PropertyName = "ShowEvenUnavailableRooms")]
        public bool? ShowEvenUnavailableRooms { get; set; }

        /// <summary>
        /// ShowRoomsNearMe, ShowRoomsNearMeLat and ShowRoomsNearMeLon are independent: nothing here
        /// requires the two values when the flag is true, or clears them when the flag is false.
        /// </summary>
        [JsonProperty(PropertyName = "ShowRoomsNearMe")]
        public bool? ShowRoomsNearMe { get; set; }

        [JsonProperty(PropertyName = "ShowRoomsNearMeLat")]
        public double? ShowRoomsNearMeLat { get; set; }

        [JsonProperty(PropertyName = "ShowRoomsNearMeLon")]
        public double? ShowRoomsNearMeLon { get; set; }

        /// <summary>
        /// Offset and Limit are int? here while GenericRestResponseDTOMetadataResultset carries
        /// long?, so reusing paging values from a response needs an explicit, checked conversion.
        /// </summary>
        [JsonProperty(PropertyName = "Offset")]
        public int? Offset { get; set; }

        [JsonProperty(PropertyName = "Limit")]
        public int? Limit { get; set; }

        [JsonProperty(PropertyName = "RequestedByEvdevanId")]
        public string RequestedByEvdevanId { get; set; }

        [JsonProperty(PropertyName = "Query")]
        public string Query { get; set; }

    }
}
