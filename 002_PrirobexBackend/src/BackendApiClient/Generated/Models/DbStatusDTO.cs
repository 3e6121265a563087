namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Status of one named database as reported by the server; both values are free text.
    /// </summary>
    public class DbStatusDTO
    {
        /// <summary>
        /// Initializes a new instance of the DbStatusDTO class.
        /// </summary>
        public DbStatusDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DbStatusDTO class.
        /// </summary>
        public DbStatusDTO(string dbName = default(string), string status = default(string))
        {
            // Values are stored as given, with no validation.
            DbName = dbName;
            Status = status;
        }

        [JsonProperty(PropertyName = "DbName")]
        public string DbName { get; set; }

        [JsonProperty(PropertyName = "Status")]
        public string Status { get; set; }

    }
}
