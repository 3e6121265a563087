/*
 * Describes one bus stop as received from the backend. It holds identity and naming strings, a
 * campus name, a list of location numbers, three nullable start-point flags and two platform alias
 * strings, each bound by Newtonsoft.Json to the property of the same name. Construction either
 * leaves all values null for a deserializer or copies the given arguments, then invokes the
 * partial CustomInit hook.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public partial class BusStopDTO
    {
        /// <summary>
        /// Initializes a new instance of the BusStopDTO class.
        /// </summary>
        public BusStopDTO()
        {
          // Invoked before Json.NET sets any property, so a hook implementation would see an empty
          // stop.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BusStopDTO class.
        /// </summary>
        public BusStopDTO(int? busStopId = default(int?), string busStopName = default(string), string busStopLocalityName = default(string), string busStopCampus = default(string), IList<double?> busStopLocation = default(IList<double?>), bool? isNorrkopingStart = default(bool?), bool? isVallaStart = default(bool?), bool? isUsStart = default(bool?), string busStopDepPlatformAlias = default(string), string busStopArrPlatformAlias = default(string))
        {
            // The id is int?, so a stop without an id field keeps null rather than 0.
            BusStopId = busStopId;
            BusStopName = busStopName;
            BusStopLocalityName = busStopLocalityName;
            BusStopCampus = busStopCampus;
            // The list reference is stored as passed, not copied, so later changes to the caller's
            // list show through this property. Its length and the meaning of each position are not
            // checked here.
            BusStopLocation = busStopLocation;
            // Each start flag is independent and nullable; nothing prevents several being true at
            // once or all being null.
            IsNorrkopingStart = isNorrkopingStart;
            IsVallaStart = isVallaStart;
            IsUsStart = isUsStart;
            BusStopDepPlatformAlias = busStopDepPlatformAlias;
            BusStopArrPlatformAlias = busStopArrPlatformAlias;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopId")]
        public int? BusStopId { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopName")]
        public string BusStopName { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopLocalityName")]
        public string BusStopLocalityName { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopCampus")]
        public string BusStopCampus { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopLocation")]
        public IList<double?> BusStopLocation { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsNorrkopingStart")]
        public bool? IsNorrkopingStart { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsVallaStart")]
        public bool? IsVallaStart { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "IsUsStart")]
        public bool? IsUsStart { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopDepPlatformAlias")]
        public string BusStopDepPlatformAlias { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStopArrPlatformAlias")]
        public string BusStopArrPlatformAlias { get; set; }

    }
}
