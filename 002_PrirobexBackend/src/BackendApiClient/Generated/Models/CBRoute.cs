/*
 * Represents a route as a list of CBRouteBusStop entries, plus its start and end stops and the
 * route's planned and estimated start and end times, all read from backend JSON through
 * Newtonsoft.Json attributes. After construction only BusStops can be replaced from outside,
 * because the other properties have private setters.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CBRoute
    {
        /// <summary>
        /// Initializes a new instance of the CBRoute class.
        /// </summary>
        public CBRoute()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CBRoute class.
        /// </summary>
        public CBRoute(System.Collections.Generic.IList<CBRouteBusStop> busStops = default(System.Collections.Generic.IList<CBRouteBusStop>), CBRouteBusStop startBusStop = default(CBRouteBusStop), CBRouteBusStop endBusStop = default(CBRouteBusStop), string plannedStartDateTime = default(string), string plannedEndDateTime = default(string), string estimatedStartDateTime = default(string), string estimatedEndDateTime = default(string))
        {
            BusStops = busStops;
            StartBusStop = startBusStop;
            EndBusStop = endBusStop;
            PlannedStartDateTime = plannedStartDateTime;
            PlannedEndDateTime = plannedEndDateTime;
            EstimatedStartDateTime = estimatedStartDateTime;
            EstimatedEndDateTime = estimatedEndDateTime;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// StartBusStop and EndBusStop are separate objects from those in BusStops, and nothing
        /// here keeps them in step with the list's first or last entry.
        /// </summary>
        [JsonProperty(PropertyName = "BusStops")]
        public System.Collections.Generic.IList<CBRouteBusStop> BusStops { get; set; }

        /// <summary>
        /// The JsonProperty attribute makes Newtonsoft.Json use this private setter during
        /// deserialization; other code can set the property only through the constructor.
        /// </summary>
        [JsonProperty(PropertyName = "StartBusStop")]
        public CBRouteBusStop StartBusStop { get; private set; }

        [JsonProperty(PropertyName = "EndBusStop")]
        public CBRouteBusStop EndBusStop { get; private set; }

        /// <summary>
        /// All four route times are unparsed strings, so the caller must convert them before
        /// comparing or doing arithmetic on them.
        /// </summary>
        [JsonProperty(PropertyName = "PlannedStartDateTime")]
        public string PlannedStartDateTime { get; private set; }

        [JsonProperty(PropertyName = "PlannedEndDateTime")]
        public string PlannedEndDateTime { get; private set; }

        [JsonProperty(PropertyName = "EstimatedStartDateTime")]
        public string EstimatedStartDateTime { get; private set; }

        [JsonProperty(PropertyName = "EstimatedEndDateTime")]
        public string EstimatedEndDateTime { get; private set; }

    }
}
