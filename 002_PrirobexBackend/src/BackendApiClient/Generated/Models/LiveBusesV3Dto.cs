using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side Live Bus list
    /// </summary>
    public partial class LiveBusesV3Dto
    {
        /// <summary>
        /// Initializes a new instance of the LiveBusesV3Dto class.
        /// </summary>
        public LiveBusesV3Dto()
        {
            // LiveBuses is null until it is assigned or deserialized.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LiveBusesV3Dto class.
        /// </summary>
        public LiveBusesV3Dto(IList<LiveBusV3Dto> liveBuses = default(IList<LiveBusV3Dto>))
        {
            // The list is stored as passed. A null list stays null.
            LiveBuses = liveBuses;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets live bus list
        /// </summary>
        [JsonProperty(PropertyName = "LiveBuses")]
        public IList<LiveBusV3Dto> LiveBuses { get; set; }

    }
}
