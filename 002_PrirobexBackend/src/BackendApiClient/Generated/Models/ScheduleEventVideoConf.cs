using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class ScheduleEventVideoConf
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEventVideoConf class.
        /// </summary>
        public ScheduleEventVideoConf()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEventVideoConf class.
        /// </summary>
        public ScheduleEventVideoConf(string url = default(string), string password = default(string))
        {
            // Url and Password are assigned as given. Either may be null, and neither is parsed or
            // checked.
            Url = url;
            Password = password;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Url stays a string rather than a Uri, so a malformed value still deserializes without
        /// error.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Url")]
        public string Url { get; set; }

        [JsonPropertyAttribute(PropertyName = "Password")]
        public string Password { get; set; }

    }
}
