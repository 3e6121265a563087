namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class CampusBusV3ConfigDto
    {
        /// <summary>
        /// Initializes a new instance of the CampusBusV3ConfigDto class.
        /// </summary>
        public CampusBusV3ConfigDto()
        {
          // Both lists and both links stay null here. Code reading BusStops or Campuses must
          // handle null as well as empty.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CampusBusV3ConfigDto class.
        /// </summary>
        public CampusBusV3ConfigDto(System.Collections.Generic.IList<BusStopV3Dto> busStops = default(System.Collections.Generic.IList<BusStopV3Dto>), System.Collections.Generic.IList<BusCampusV3Dto> campuses = default(System.Collections.Generic.IList<BusCampusV3Dto>), string campusBusReadMoreSv = default(string), string campusBusReadMoreEn = default(string))
        {
            // The lists are stored by reference, not copied.
            BusStops = busStops;
            Campuses = campuses;
            CampusBusReadMoreSv = campusBusReadMoreSv;
            CampusBusReadMoreEn = campusBusReadMoreEn;
            // CustomInit runs after assignment so its defaults win over the arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the bus stops information
        /// </summary>
        [JsonProperty(PropertyName = "BusStops")]
        public System.Collections.Generic.IList<BusStopV3Dto> BusStops { get; set; }

        /// <summary>
        /// Gets or sets the campuses information
        /// </summary>
        [JsonProperty(PropertyName = "Campuses")]
        public System.Collections.Generic.IList<BusCampusV3Dto> Campuses { get; set; }

        /// <summary>
        /// Gets or sets the link to read more about CampusBus on the
        /// Swedish language website
        /// </summary>
        [JsonProperty(PropertyName = "CampusBusReadMoreSv")]
        public string CampusBusReadMoreSv { get; set; }

        /// <summary>
        /// Gets or sets the link to read more about CampusBus on the English
        /// language website
        /// </summary>
        [JsonProperty(PropertyName = "CampusBusReadMoreEn")]
        public string CampusBusReadMoreEn { get; set; }

    }
}
