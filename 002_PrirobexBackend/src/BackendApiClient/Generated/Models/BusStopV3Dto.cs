/*
 * Models a bus stop in the newer form of the payload. Compared with BusStopDTO it adds a numeric
 * campus id and a fourth start flag and drops the two platform aliases. Names still map one to one
 * onto JSON fields through Newtonsoft.Json attributes. Values come either from deserialization
 * after the parameterless constructor or from the argument list, and CustomInit runs at the end of
 * each constructor.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// CoordenatesStop
    /// </summary>
    public partial class BusStopV3Dto
    {
        /// <summary>
        /// Initializes a new instance of the BusStopV3Dto class.
        /// </summary>
        public BusStopV3Dto()
        {
          // Property values from JSON arrive only after this call returns, so the hook sees none
          // of them.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BusStopV3Dto class.
        /// </summary>
        public BusStopV3Dto(int? busStopId = default(int?), string busStopName = default(string), string busStopLocalityName = default(string), string busStopCampus = default(string), int? busStopCampusId = default(int?), IList<double?> busStopLocation = default(IList<double?>), bool? isNorrkopingStart = default(bool?), bool? isVallaStart = default(bool?), bool? isUsStart = default(bool?), bool? isNorrkopingHospitalStart = default(bool?))
        {
            BusStopId = busStopId;
            BusStopName = busStopName;
            BusStopLocalityName = busStopLocalityName;
            // Campus is carried twice, as the name string and as the nullable id on the next line.
            // The class does not keep them consistent, so either can be null or disagree with the
            // other.
            BusStopCampus = busStopCampus;
            BusStopCampusId = busStopCampusId;
            // Assigns the caller's list reference itself, so changes made to that list afterwards
            // are visible here; no element count is enforced.
            BusStopLocation = busStopLocation;
            IsNorrkopingStart = isNorrkopingStart;
            IsVallaStart = isVallaStart;
            IsUsStart = isUsStart;
            IsNorrkopingHospitalStart = isNorrkopingHospitalStart;
            // Placed after the ten assignments so any implementation works on the finished values.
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
        [JsonProperty(PropertyName = "BusStopCampusId")]
        public int? BusStopCampusId { get; set; }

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
        [JsonProperty(PropertyName = "IsNorrkopingHospitalStart")]
        public bool? IsNorrkopingHospitalStart { get; set; }

    }
}
