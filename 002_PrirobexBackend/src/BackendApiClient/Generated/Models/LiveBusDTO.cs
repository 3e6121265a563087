using System.Linq;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side Live Bus
    /// </summary>
    public partial class LiveBusDTO
    {
        /// <summary>
        /// Initializes a new instance of the LiveBusDTO class.
        /// </summary>
        public LiveBusDTO()
        {
            // Every field here is nullable or a reference type, so a sparse reply leaves the
            // missing fields null rather than zero or false.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LiveBusDTO class.
        /// </summary>
        public LiveBusDTO(string id = default(string), string departureTime = default(string), string goingTo = default(string), string lastSeen = default(string), long? lastSeenDiff = default(long?), bool? isTimingOut = default(bool?), bool? isTimedOut = default(bool?), LocationDTO location = default(LocationDTO), string startIn = default(string), string startTime = default(string))
        {
            Id = id;
            DepartureTime = departureTime;
            GoingTo = goingTo;
            LastSeen = lastSeen;
            // LastSeenDiff is in milliseconds. For example, 90000 means 90 seconds since the last
            // report, which is past the 60-second window that IsTimingOut describes.
            LastSeenDiff = lastSeenDiff;
            // These are nullable, so null means "not sent" and must not be read as false.
            IsTimingOut = isTimingOut;
            IsTimedOut = isTimedOut;
            // Location may be null when no position has been reported.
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
        public LocationDTO Location { get; set; }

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
