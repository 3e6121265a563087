using System.Linq;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side Live Bus
    /// </summary>
    public partial class LiveBusV3Dto
    {
        /// <summary>
        /// Initializes a new instance of the LiveBusV3Dto class.
        /// </summary>
        public LiveBusV3Dto()
        {
            // This shape matches LiveBusDTO except that Location is a BusLocationV3Dto.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LiveBusV3Dto class.
        /// </summary>
        public LiveBusV3Dto(string id = default(string), string departureTime = default(string), string goingTo = default(string), string lastSeen = default(string), long? lastSeenDiff = default(long?), bool? isTimingOut = default(bool?), bool? isTimedOut = default(bool?), BusLocationV3Dto location = default(BusLocationV3Dto), string startIn = default(string), string startTime = default(string))
        {
            Id = id;
            DepartureTime = departureTime;
            GoingTo = goingTo;
            LastSeen = lastSeen;
            // LastSeenDiff is in milliseconds. For example, 400000 means about 6.7 minutes, which
            // is beyond the 5-minute window that IsTimedOut describes.
            LastSeenDiff = lastSeenDiff;
            IsTimingOut = isTimingOut;
            IsTimedOut = isTimedOut;
            // Location is of the V3 location type, and it may be null.
            Location = location;
            StartIn = startIn;
            StartTime = startTime;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique identifier.
        /// </summary>
        [JsonProperty(PropertyName = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets from time.
        /// </summary>
        [JsonProperty(PropertyName = "DepartureTime")]
        public string DepartureTime { get; set; }

        /// <summary>
        /// Gets or sets to time.
        /// </summary>
        [JsonProperty(PropertyName = "GoingTo")]
        public string GoingTo { get; set; }

        /// <summary>
        /// Gets or sets last time the bus sent a status report.
        /// </summary>
        [JsonProperty(PropertyName = "LastSeen")]
        public string LastSeen { get; set; }

        /// <summary>
        /// Gets time in millis since the bus sent a status report.
        /// </summary>
        [JsonProperty(PropertyName = "LastSeenDiff")]
        public long? LastSeenDiff { get; set; }

        /// <summary>
        /// Gets a value indicating whether the bus has sent a status report
        /// within 60 seconds.
        /// </summary>
        [JsonProperty(PropertyName = "IsTimingOut")]
        public bool? IsTimingOut { get; set; }

        /// <summary>
        /// Gets a value indicating whether the bus has sent a status report
        /// within 5 minutes.
        /// </summary>
        [JsonProperty(PropertyName = "IsTimedOut")]
        public bool? IsTimedOut { get; set; }

        /// <summary>
        /// Gets or sets oldest location status report.
        /// </summary>
        [JsonProperty(PropertyName = "Location")]
        public BusLocationV3Dto Location { get; set; }

        /// <summary>
        /// Gets or sets countdown.
        /// </summary>
        [JsonProperty(PropertyName = "StartIn")]
        public string StartIn { get; set; }

        /// <summary>
        /// Gets or sets countdown short.
        /// </summary>
        [JsonProperty(PropertyName = "StartTime")]
        public string StartTime { get; set; }

    }
}
