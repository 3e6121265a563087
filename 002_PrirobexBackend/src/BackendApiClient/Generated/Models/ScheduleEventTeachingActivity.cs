using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class ScheduleEventTeachingActivity
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEventTeachingActivity class.
        /// </summary>
        public ScheduleEventTeachingActivity()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEventTeachingActivity class.
        /// </summary>
        public ScheduleEventTeachingActivity(string timeEditId = default(string), string code = default(string), string nameSv = default(string), string nameEn = default(string))
        {
            TimeEditId = timeEditId;
            Code = code;
            NameSv = nameSv;
            NameEn = nameEn;
            // This is called after assignment. Constructing with no arguments gives an instance
            // whose four properties are all null.
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// This has the same four-field shape as ScheduleEventStudentGroup but is a separate type,
        /// so changing one does not change the other.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "TimeEditId")]
        public string TimeEditId { get; set; }

        [JsonPropertyAttribute(PropertyName = "Code")]
        public string Code { get; set; }

        [JsonPropertyAttribute(PropertyName = "NameSv")]
        public string NameSv { get; set; }

        [JsonPropertyAttribute(PropertyName = "NameEn")]
        public string NameEn { get; set; }

    }
}
