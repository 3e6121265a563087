/*
 * Holds one bus stop as exchanged in JSON with the backend API, with Newtonsoft.Json mapping each
 * property to the JSON key given in its JsonProperty attribute. An instance comes either from
 * deserialization, which calls the parameterless constructor and then sets properties, or from the
 * constructor whose parameters are all optional; both end by calling CustomInit. Every value-type
 * property is nullable, so a key missing from the JSON leaves its property null rather than zero
 * or false.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CBBusStop
    {
        /// <summary>
        /// Initializes a new instance of the CBBusStop class.
        /// </summary>
        public CBBusStop()
        {
          // CustomInit has no effect unless another declaration of this partial class gives it a
          // body; here it runs before anything is set, so the deserializer may later overwrite any
          // defaults it assigns.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CBBusStop class.
        /// </summary>
        public CBBusStop(int? busStopId = default(int?), string busStopName = default(string), string busStopLocalityName = default(string), string busStopCampus = default(string), System.Collections.Generic.IList<double?> busStopLocation = default(System.Collections.Generic.IList<double?>), bool? isNorrkopingStart = default(bool?), bool? isVallaStart = default(bool?), bool? isUsStart = default(bool?), string busStopDepPlatformAlias = default(string), string busStopArrPlatformAlias = default(string))
        {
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
            // CustomInit is called after all assignments so that a body for it sees the passed
            // values and can adjust them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like
        /// setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "BusStopId")]
        public int? BusStopId { get; set; }

        [JsonProperty(PropertyName = "BusStopName")]
        public string BusStopName { get; set; }

        [JsonProperty(PropertyName = "BusStopLocalityName")]
        public string BusStopLocalityName { get; set; }

        [JsonProperty(PropertyName = "BusStopCampus")]
        public string BusStopCampus { get; set; }

        /// <summary>
        /// Neither the list nor its elements are guaranteed non-null, so callers reading a position
        /// must check both.
        /// </summary>
        [JsonProperty(PropertyName = "BusStopLocation")]
        public System.Collections.Generic.IList<double?> BusStopLocation { get; set; }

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
