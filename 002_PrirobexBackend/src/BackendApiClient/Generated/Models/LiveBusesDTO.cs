using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side Live Bus list
    /// </summary>
    public partial class LiveBusesDTO
    {
        /// <summary>
        /// Initializes a new instance of the LiveBusesDTO class.
        /// </summary>
        public LiveBusesDTO()
        {
            // LiveBuses is null, not empty, until it is assigned.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LiveBusesDTO class.
        /// </summary>
        public LiveBusesDTO(IList<LiveBusDTO> liveBuses = default(IList<LiveBusDTO>))
        {
            // The list is stored as passed, with no copy and no null replacement.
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
        public IList<LiveBusDTO> LiveBuses { get; set; }

    }
}
