/*
 * Bundles the bus feature's settings: three URL format strings, a line id, a list of stop entries
 * and six informational links split into Sv and En pairs. Each is tied to its JSON field by a
 * Newtonsoft.Json attribute. The parameterless constructor lets the deserializer populate the
 * properties afterwards, while the other assigns each argument unchanged. Both finish with the
 * partial CustomInit hook, and no value is validated or expanded here.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public partial class CampusbussConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the CampusbussConfigDTO class.
        /// </summary>
        public CampusbussConfigDTO()
        {
          // Runs before any JSON value is assigned, so a hook cannot rely on BusStops or BusLineId
          // being set yet.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusbussConfigDTO class.
        /// </summary>
        public CampusbussConfigDTO(string ostgoFindUrlFormat = default(string), string ostgoGetLineStopsUrlFormat = default(string), string ostgoDeparturesUrlFormat = default(string), int? busLineId = default(int?), IList<CBBusStop> busStops = default(IList<CBBusStop>), string wwwOstgoLine73InfoSv = default(string), string wwwOstgoLine73InfoEn = default(string), string wwwOstgoBuyTicketsInfoSv = default(string), string wwwOstgoBuyTicketsInfoEn = default(string), string wwwCampusbussReadMoreSv = default(string), string wwwCampusbussReadMoreEn = default(string))
        {
            // Format strings are kept raw; this class does not fill in any placeholder they
            // contain.
            OstgoFindUrlFormat = ostgoFindUrlFormat;
            OstgoGetLineStopsUrlFormat = ostgoGetLineStopsUrlFormat;
            OstgoDeparturesUrlFormat = ostgoDeparturesUrlFormat;
            // BusLineId is int?, so a missing field yields null rather than 0, and callers must
            // handle that before using it as a number.
            BusLineId = busLineId;
            // The list is held by reference, so adding to the caller's list later also changes
            // BusStops. It is null when the field is absent and empty when the field is present
            // with no entries.
            BusStops = busStops;
            WwwOstgoLine73InfoSv = wwwOstgoLine73InfoSv;
            WwwOstgoLine73InfoEn = wwwOstgoLine73InfoEn;
            WwwOstgoBuyTicketsInfoSv = wwwOstgoBuyTicketsInfoSv;
            WwwOstgoBuyTicketsInfoEn = wwwOstgoBuyTicketsInfoEn;
            WwwCampusbussReadMoreSv = wwwCampusbussReadMoreSv;
            WwwCampusbussReadMoreEn = wwwCampusbussReadMoreEn;
            // Last step of construction, after all eleven properties are set; with no implementing
            // declaration it does nothing.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OstgoFindUrlFormat")]
        public string OstgoFindUrlFormat { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OstgoGetLineStopsUrlFormat")]
        public string OstgoGetLineStopsUrlFormat { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "OstgoDeparturesUrlFormat")]
        public string OstgoDeparturesUrlFormat { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusLineId")]
        public int? BusLineId { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "BusStops")]
        public IList<CBBusStop> BusStops { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "WwwOstgoLine73InfoSv")]
        public string WwwOstgoLine73InfoSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "WwwOstgoLine73InfoEn")]
        public string WwwOstgoLine73InfoEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "WwwOstgoBuyTicketsInfoSv")]
        public string WwwOstgoBuyTicketsInfoSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "WwwOstgoBuyTicketsInfoEn")]
        public string WwwOstgoBuyTicketsInfoEn { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "WwwCampusbussReadMoreSv")]
        public string WwwCampusbussReadMoreSv { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "WwwCampusbussReadMoreEn")]
        public string WwwCampusbussReadMoreEn { get; set; }

    }
}
