using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class ScheduleEventStudentGroup
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEventStudentGroup class.
        /// </summary>
        public ScheduleEventStudentGroup()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEventStudentGroup class.
        /// </summary>
        public ScheduleEventStudentGroup(string timeEditId = default(string), string code = default(string), string nameSv = default(string), string nameEn = default(string))
        {
            TimeEditId = timeEditId;
            Code = code;
            NameSv = nameSv;
            NameEn = nameEn;
            // This runs last, so a CustomInit body sees the assigned values. Omitted arguments
            // leave their properties null.
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "TimeEditId")]
        public string TimeEditId { get; set; }

        [JsonPropertyAttribute(PropertyName = "Code")]
        public string Code { get; set; }

        /// <summary>
        /// NameSv and NameEn are independent, so either can be null or empty while the other is
        /// set.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "NameSv")]
        public string NameSv { get; set; }

        [JsonPropertyAttribute(PropertyName = "NameEn")]
        public string NameEn { get; set; }

    }
}
