/*
 * Represents one room booking by a student: an id, the student and room identifiers, start and end
 * as text, a comment and, optionally, the full room. Every value maps to a JSON key of the same
 * name and stays null when that key is absent.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class StudentRoomBookingDTO
    {
        /// <summary>
        /// Initializes a new instance of the StudentRoomBookingDTO class.
        /// </summary>
        public StudentRoomBookingDTO()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the StudentRoomBookingDTO class.
        /// </summary>
        public StudentRoomBookingDTO(int? bookingId = default(int?), string evdevanId = default(string), string roomExtId = default(string), string startDateTimeString = default(string), string endDateTimeString = default(string), string comment = default(string), StudentRoomDTO room = default(StudentRoomDTO))
        {
            BookingId = bookingId;
            EvdevanId = evdevanId;
            RoomExtId = roomExtId;
            StartDateTimeString = startDateTimeString;
            EndDateTimeString = endDateTimeString;
            Comment = comment;
            Room = room;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "BookingId")]
        public int? BookingId { get; set; }

        [JsonPropertyAttribute(PropertyName = "EvdevanId")]
        public string EvdevanId { get; set; }

        [JsonPropertyAttribute(PropertyName = "RoomExtId")]
        public string RoomExtId { get; set; }

        /// <summary>
        /// Start and end are kept as strings, not DateTime, so their format is whatever the JSON
        /// holds. The caller must parse them and check that the end comes after the start.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "StartDateTimeString")]
        public string StartDateTimeString { get; set; }

        [JsonPropertyAttribute(PropertyName = "EndDateTimeString")]
        public string EndDateTimeString { get; set; }

        [JsonPropertyAttribute(PropertyName = "Comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The nested StudentRoomDTO may be null, and nothing here ties its ExtId to RoomExtId.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Room")]
        public StudentRoomDTO Room { get; set; }

    }
}
