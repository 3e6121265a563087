using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    /// <summary>
    /// Represent server side log container
    /// </summary>
    public partial class LogContainerDTO
    {
        /// <summary>
        /// Initializes a new instance of the LogContainerDTO class.
        /// </summary>
        public LogContainerDTO()
        {
            // Both lists stay null until they are assigned.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LogContainerDTO class.
        /// </summary>
        public LogContainerDTO(IList<LogRequestItemDTO> logRequestItems = default(IList<LogRequestItemDTO>), IList<LogLocationItemDTO> logLocationItems = default(IList<LogLocationItemDTO>))
        {
            // Either list may be null. The lists are stored as passed.
            LogRequestItems = logRequestItems;
            LogLocationItems = logLocationItems;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets log request items
        /// </summary>
        [JsonProperty(PropertyName = "LogRequestItems")]
        public IList<LogRequestItemDTO> LogRequestItems { get; set; }

        /// <summary>
        /// Gets or sets log location items
        /// </summary>
        [JsonProperty(PropertyName = "LogLocationItems")]
        public IList<LogLocationItemDTO> LogLocationItems { get; set; }

    }
}
