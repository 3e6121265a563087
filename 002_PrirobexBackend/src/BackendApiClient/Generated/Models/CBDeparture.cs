/*
 * Describes one departure at a stop as received in JSON from the backend API: its timing, stop,
 * line and any attached traffic notices. Newtonsoft.Json binds each property to the key named in
 * its JsonProperty attribute, so renaming a C# property leaves the wire format unchanged, but
 * changing an attribute string breaks the mapping. Both constructors finish with CustomInit. The
 * nested TrafficInformation list is deserialized into CBTrafficInformation objects, each of which
 * carries its own list of periods.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CBDeparture
    {
        /// <summary>
        /// Initializes a new instance of the CBDeparture class.
        /// </summary>
        public CBDeparture()
        {
          // Deserialization goes through this constructor and sets properties afterwards, so
          // CustomInit sees only default values here.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CBDeparture class.
        /// </summary>
        public CBDeparture(string routeId = default(string), string plannedDateTime = default(string), string estimatedDateTime = default(string), int? estimatedDepartureDelay = default(int?), bool? hasGone = default(bool?), int? timeInfoType = default(int?), string timeUntilDepOrArr = default(string), int? busStopId = default(int?), string busStopName = default(string), string busStopTrack = default(string), bool? busStopPlannedDateTimeIsExact = default(bool?), string busLineName = default(string), int? busLineId = default(int?), string lastStopOrDirection = default(string), System.Collections.Generic.IList<CBTrafficInformation> trafficInformation = default(System.Collections.Generic.IList<CBTrafficInformation>))
        {
            RouteId = routeId;
            // Dates and times are kept as raw strings, and this class does no parsing or format
            // check, so consumers must parse PlannedDateTime and EstimatedDateTime themselves.
            PlannedDateTime = plannedDateTime;
            EstimatedDateTime = estimatedDateTime;
            EstimatedDepartureDelay = estimatedDepartureDelay;
            HasGone = hasGone;
            TimeInfoType = timeInfoType;
            TimeUntilDepOrArr = timeUntilDepOrArr;
            BusStopId = busStopId;
            BusStopName = busStopName;
            BusStopTrack = busStopTrack;
            BusStopPlannedDateTimeIsExact = busStopPlannedDateTimeIsExact;
            BusLineName = busLineName;
            BusLineId = busLineId;
            LastStopOrDirection = lastStopOrDirection;
            TrafficInformation = trafficInformation;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "RouteId")]
        public string RouteId { get; set; }

        [JsonProperty(PropertyName = "PlannedDateTime")]
        public string PlannedDateTime { get; set; }

        [JsonProperty(PropertyName = "EstimatedDateTime")]
        public string EstimatedDateTime { get; set; }

        /// <summary>
        /// Like every value-type property here, this is nullable: a JSON payload without the key
        /// yields null, not 0, so a missing delay and a zero delay can be told apart.
        /// </summary>
        [JsonProperty(PropertyName = "EstimatedDepartureDelay")]
        public int? EstimatedDepartureDelay { get; set; }

        [JsonProperty(PropertyName = "HasGone")]
        public bool? HasGone { get; set; }

        [JsonProperty(PropertyName = "TimeInfoType")]
        public int? TimeInfoType { get; set; }

        /// <summary>
        /// The JSON key is TimeUntilDepOrArr, unlike the TimeUntilDeparture key used by
        /// CBRouteBusStop, so the two classes cannot read each other's payload for this field.
        /// </summary>
        [JsonProperty(PropertyName = "TimeUntilDepOrArr")]
        public string TimeUntilDepOrArr { get; set; }

        [JsonProperty(PropertyName = "BusStopId")]
        public int? BusStopId { get; set; }

        [JsonProperty(PropertyName = "BusStopName")]
        public string BusStopName { get; set; }

        [JsonProperty(PropertyName = "BusStopTrack")]
        public string BusStopTrack { get; set; }

        [JsonProperty(PropertyName = "BusStopPlannedDateTimeIsExact")]
        public bool? BusStopPlannedDateTimeIsExact { get; set; }

        [JsonProperty(PropertyName = "BusLineName")]
        public string BusLineName { get; set; }

        [JsonProperty(PropertyName = "BusLineId")]
        public int? BusLineId { get; set; }

        [JsonProperty(PropertyName = "LastStopOrDirection")]
        public string LastStopOrDirection { get; set; }

        /// <summary>
        /// This is null when the key is absent and an empty list when the JSON sends [], so callers
        /// should handle both.
        /// </summary>
        [JsonProperty(PropertyName = "TrafficInformation")]
        public System.Collections.Generic.IList<CBTrafficInformation> TrafficInformation { get; set; }

    }
}
