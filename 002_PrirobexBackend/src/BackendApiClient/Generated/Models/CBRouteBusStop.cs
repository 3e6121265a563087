/*
 * Combines the per-stop fields of CBBusStop with the timing fields of CBDeparture, so one object
 * describes a stop on a route together with when the bus is planned and estimated to be there. It
 * is the element type of CBRoute.BusStops and the type of CBRoute's StartBusStop and EndBusStop.
 * Newtonsoft.Json maps each property to the key in its JsonProperty attribute, and both
 * constructors end with CustomInit.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CBRouteBusStop
    {
        /// <summary>
        /// Initializes a new instance of the CBRouteBusStop class.
        /// </summary>
        public CBRouteBusStop()
        {
          // The deserializer calls this constructor and assigns properties after it returns, so
          // any defaults set by CustomInit survive only for keys absent from the JSON.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CBRouteBusStop class.
        /// </summary>
        public CBRouteBusStop(bool? busStopPlannedDateTimeIsExact = default(bool?), string plannedDateTime = default(string), string estimatedDateTime = default(string), int? estimatedDepartureDelay = default(int?), bool? hasGone = default(bool?), int? timeInfoType = default(int?), string timeUntilDeparture = default(string), int? busStopId = default(int?), string busStopName = default(string), string busStopLocalityName = default(string), string busStopCampus = default(string), System.Collections.Generic.IList<double?> busStopLocation = default(System.Collections.Generic.IList<double?>), bool? isNorrkopingStart = default(bool?), bool? isVallaStart = default(bool?), bool? isUsStart = default(bool?), string busStopDepPlatformAlias = default(string), string busStopArrPlatformAlias = default(string))
        {
            // Positional arguments follow this parameter order, with the timing fields first, not
            // CBBusStop's order, which starts with busStopId; named arguments avoid binding a
            // value to the wrong property, and any parameter left out stays null.
            BusStopPlannedDateTimeIsExact = busStopPlannedDateTimeIsExact;
            PlannedDateTime = plannedDateTime;
            EstimatedDateTime = estimatedDateTime;
            EstimatedDepartureDelay = estimatedDepartureDelay;
            HasGone = hasGone;
            TimeInfoType = timeInfoType;
            TimeUntilDeparture = timeUntilDeparture;
            BusStopId = busStopId;
            BusStopName = busStopName;
            BusStopLocalityName = busStopLocalityName;
            BusStopCampus = busStopCampus;
            BusStopLocation = busStopLocation;
            IsNorrkopingStart = isNorrkopingStart;
            IsVallaStart = isVallaStart;
            IsUsStart = isUsStart;
            BusStopDepPlatformAlias = busStopDepPlatformAlias;
            BusStopArrPlatformAlias = busStopArrPlatformAlias;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "BusStopPlannedDateTimeIsExact")]
        public bool? BusStopPlannedDateTimeIsExact { get; set; }

        [JsonProperty(PropertyName = "PlannedDateTime")]
        public string PlannedDateTime { get; set; }

        [JsonProperty(PropertyName = "EstimatedDateTime")]
        public string EstimatedDateTime { get; set; }

        [JsonProperty(PropertyName = "EstimatedDepartureDelay")]
        public int? EstimatedDepartureDelay { get; set; }

        [JsonProperty(PropertyName = "HasGone")]
        public bool? HasGone { get; set; }

        [JsonProperty(PropertyName = "TimeInfoType")]
        public int? TimeInfoType { get; set; }

        /// <summary>
        /// This property is named TimeUntilDeparture here but TimeUntilDepOrArr in CBDeparture, so
        /// code that copies between the two types must map them by hand.
        /// </summary>
        [JsonProperty(PropertyName = "TimeUntilDeparture")]
        public string TimeUntilDeparture { get; set; }

        [JsonProperty(PropertyName = "BusStopId")]
        public int? BusStopId { get; set; }

        [JsonProperty(PropertyName = "BusStopName")]
        public string BusStopName { get; set; }

        [JsonProperty(PropertyName = "BusStopLocalityName")]
        public string BusStopLocalityName { get; set; }

        [JsonProperty(PropertyName = "BusStopCampus")]
        public string BusStopCampus { get; set; }

        /// <summary>
        /// The list and each of its entries may be null, because every element is a double?.
        /// </summary>
        [JsonProperty(PropertyName = "BusStopLocation")]
        public System.Collections.Generic.IList<double?> BusStopLocation { get; set; }

        /// <summary>
        /// These three flags are nullable, so null means the JSON carried no value, which is
        /// distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "IsNorrkopingStart")]
        public bool? IsNorrkopingStart { get; set; }

        [JsonProperty(PropertyName = "IsVallaStart")]
        public bool? IsVallaStart { get; set; }

        [JsonProperty(PropertyName = "IsUsStart")]
        public bool? IsUsStart { get; set; }

        [JsonProperty(PropertyName = "BusStopDepPlatformAlias")]
        public string BusStopDepPlatformAlias { get; set; }

        [JsonProperty(PropertyName = "BusStopArrPlatformAlias")]
        public string BusStopArrPlatformAlias { get; set; }

    }
}
