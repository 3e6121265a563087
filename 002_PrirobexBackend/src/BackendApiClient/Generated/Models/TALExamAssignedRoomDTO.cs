using Microsoft.Rest;
using Newtonsoft.Json;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    public class TALExamAssignedRoomDTO
    {
        /// <summary>
        /// Initializes a new instance of the TALExamAssignedRoomDTO class.
        /// </summary>
        public TALExamAssignedRoomDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TALExamAssignedRoomDTO class.
        /// </summary>
        public TALExamAssignedRoomDTO(bool? isPremises = default(bool?), string room = null, string roomMapLink = null)
        {
            IsPremises = isPremises;
            Room = room;
            RoomMapLink = roomMapLink;
        }

        /// <summary>
        /// This is nullable, so a missing value stays null rather than becoming false. Callers must
        /// handle null separately from false.
        /// </summary>
        [JsonProperty(PropertyName = "IsPremises")]
        public bool? IsPremises { get; set; }

        [JsonProperty(PropertyName = "Room")]
        public string Room { get; set; }

        /// <summary>
        /// Room and RoomMapLink are set independently, and either may be null; check each before
        /// use.
        /// </summary>
        [JsonProperty(PropertyName = "RoomMapLink")]
        public string RoomMapLink { get; set; }
    }
}
