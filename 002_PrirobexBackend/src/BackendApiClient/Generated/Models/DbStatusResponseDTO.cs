namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps the list of database statuses returned by the server.
    /// </summary>
    public class DbStatusResponseDTO
    {
        /// <summary>
        /// Initializes a new instance of the DbStatusResponseDTO class.
        /// </summary>
        public DbStatusResponseDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DbStatusResponseDTO class.
        /// </summary>
        public DbStatusResponseDTO(System.Collections.Generic.IList<DbStatusDTO> dbStatuses = default(System.Collections.Generic.IList<DbStatusDTO>))
        {
            // The list is stored by reference, not copied; it may be null or empty.
            DbStatuses = dbStatuses;
        }

        [JsonProperty(PropertyName = "DbStatuses")]
        public System.Collections.Generic.IList<DbStatusDTO> DbStatuses { get; set; }

    }
}
