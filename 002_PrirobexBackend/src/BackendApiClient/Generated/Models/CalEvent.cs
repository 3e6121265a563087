namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class CalEvent
    {
        /// <summary>
        /// Initializes a new instance of the CalEvent class.
        /// </summary>
        public CalEvent()
        {
          // All event fields are strings and start null, including start and end.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CalEvent class.
        /// </summary>
        public CalEvent(string start = default(string), string end = default(string), string summary = default(string), string location = default(string), string description = default(string))
        {
            // Start and end are raw strings; converting them to times, and handling formats that
            // fail to parse, is up to the caller.
            Start = start;
            End = end;
            Summary = summary;
            Location = location;
            // Description and location are optional and may be null or empty for a given event.
            Description = description;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting
        /// defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Start")]
        public string Start { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "End")]
        public string End { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Summary")]
        public string Summary { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Location")]
        public string Location { get; set; }

        /// <summary>
        /// </summary>
        [JsonProperty(PropertyName = "Description")]
        public string Description { get; set; }

    }
}
