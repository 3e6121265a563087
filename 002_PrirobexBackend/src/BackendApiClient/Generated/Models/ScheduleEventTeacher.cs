using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class ScheduleEventTeacher
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEventTeacher class.
        /// </summary>
        public ScheduleEventTeacher()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEventTeacher class.
        /// </summary>
        public ScheduleEventTeacher(string evdevanId = default(string), string displayName = default(string))
        {
            // Both values are stored as passed, including null, with no trimming or validation.
            EvdevanId = evdevanId;
            DisplayName = displayName;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON key "EvdevanId" must match what the backend sends exactly. The attribute fixes
        /// it even if the property is renamed.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "EvdevanId")]
        public string EvdevanId { get; set; }

        [JsonPropertyAttribute(PropertyName = "DisplayName")]
        public string DisplayName { get; set; }

    }
}
