namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CampusbussV2ConfigDTO
    {
        /// <summary>
        /// Initializes a new instance of the CampusbussV2ConfigDTO class.
        /// </summary>
        public CampusbussV2ConfigDTO()
        {
          // CustomInit runs last in both constructors, so a partial implementation can override
          // any value. Here every property stays null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusbussV2ConfigDTO class.
        /// </summary>
        /// <param name="busStops">Overrides the V1 bus stops in the
        /// Campusbuss app.</param>
        /// <param name="showNewCampusbussInfo">Set to True to display the
        /// NewCampusbussInfo message field in the app.</param>
        /// <param name="newCampusbussInfoSv">Localized information string for
        /// new Campusbuss service</param>
        /// <param name="newCampusbussInfoEn">Localized information string for
        /// new Campusbuss service</param>
        /// <param name="wwwOstgoUrlSv">Swedish Ostgo information page
        /// URL</param>
        /// <param name="wwwOstgoUrlEn">English Ostgo information page
        /// URL</param>
        /// <param name="wwwCampusbussReadMoreSv">Swedish Campusbuss
        /// information page URL</param>
        /// <param name="wwwCampusbussReadMoreEn">English Campusbuss
        /// information page URL</param>
        /// <param name="campusbussInfoMessagesSv">List of custom information
        /// messages in Swedish which are displayed in info tab</param>
        /// <param name="campusbussInfoMessagesEn">List of custom information
        /// messages in English which are displayed in info tab</param>
        /// <param name="timeTableHeaderTextsSv">Localized list of texts to be
        /// used while viewing bus timetables</param>
        /// <param name="timeTableHeaderTextsEn">Localized list of texts to be
        /// used while viewing bus timetables</param>
        public CampusbussV2ConfigDTO(System.Collections.Generic.IList<BusStopDTO> busStops = default(System.Collections.Generic.IList<BusStopDTO>), bool? showNewCampusbussInfo = default(bool?), string newCampusbussInfoSv = default(string), string newCampusbussInfoEn = default(string), string wwwOstgoUrlSv = default(string), string wwwOstgoUrlEn = default(string), string wwwCampusbussReadMoreSv = default(string), string wwwCampusbussReadMoreEn = default(string), System.Collections.Generic.IList<string> campusbussInfoMessagesSv = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> campusbussInfoMessagesEn = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> timeTableHeaderTextsSv = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> timeTableHeaderTextsEn = default(System.Collections.Generic.IList<string>))
        {
            // The constructor assigns references. The lists passed in are stored as is, so later
            // changes by the caller show through this object.
            BusStops = busStops;
            ShowNewCampusbussInfo = showNewCampusbussInfo;
            NewCampusbussInfoSv = newCampusbussInfoSv;
            NewCampusbussInfoEn = newCampusbussInfoEn;
            WwwOstgoUrlSv = wwwOstgoUrlSv;
            WwwOstgoUrlEn = wwwOstgoUrlEn;
            WwwCampusbussReadMoreSv = wwwCampusbussReadMoreSv;
            WwwCampusbussReadMoreEn = wwwCampusbussReadMoreEn;
            CampusbussInfoMessagesSv = campusbussInfoMessagesSv;
            CampusbussInfoMessagesEn = campusbussInfoMessagesEn;
            TimeTableHeaderTextsSv = timeTableHeaderTextsSv;
            TimeTableHeaderTextsEn = timeTableHeaderTextsEn;
            // CustomInit is called after all assignments so that defaults it sets are not
            // overwritten. If it has no implementation, the call is removed.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JsonProperty names fix the wire contract with the web service. Renaming the C#
        /// property is harmless, but changing PropertyName breaks exchange with the other side.
        /// </summary>
        [JsonProperty(PropertyName = "BusStops")]
        public System.Collections.Generic.IList<BusStopDTO> BusStops { get; set; }

        /// <summary>
        /// This is nullable so that a missing field deserializes to null instead of false. Callers
        /// must decide how to treat null.
        /// </summary>
        [JsonProperty(PropertyName = "ShowNewCampusbussInfo")]
        public bool? ShowNewCampusbussInfo { get; set; }

        [JsonProperty(PropertyName = "NewCampusbussInfoSv")]
        public string NewCampusbussInfoSv { get; set; }

        [JsonProperty(PropertyName = "NewCampusbussInfoEn")]
        public string NewCampusbussInfoEn { get; set; }

        /// <summary>
        /// Each URL is a plain string. Nothing here checks its format, so an empty or malformed
        /// value passes through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "WwwOstgoUrlSv")]
        public string WwwOstgoUrlSv { get; set; }

        [JsonProperty(PropertyName = "WwwOstgoUrlEn")]
        public string WwwOstgoUrlEn { get; set; }

        [JsonProperty(PropertyName = "WwwCampusbussReadMoreSv")]
        public string WwwCampusbussReadMoreSv { get; set; }

        [JsonProperty(PropertyName = "WwwCampusbussReadMoreEn")]
        public string WwwCampusbussReadMoreEn { get; set; }

        /// <summary>
        /// The Sv and En lists are separate. Nothing requires them to have the same length or
        /// order.
        /// </summary>
        [JsonProperty(PropertyName = "CampusbussInfoMessagesSv")]
        public System.Collections.Generic.IList<string> CampusbussInfoMessagesSv { get; set; }

        [JsonProperty(PropertyName = "CampusbussInfoMessagesEn")]
        public System.Collections.Generic.IList<string> CampusbussInfoMessagesEn { get; set; }

        [JsonProperty(PropertyName = "TimeTableHeaderTextsSv")]
        public System.Collections.Generic.IList<string> TimeTableHeaderTextsSv { get; set; }

        [JsonProperty(PropertyName = "TimeTableHeaderTextsEn")]
        public System.Collections.Generic.IList<string> TimeTableHeaderTextsEn { get; set; }

    }
}
