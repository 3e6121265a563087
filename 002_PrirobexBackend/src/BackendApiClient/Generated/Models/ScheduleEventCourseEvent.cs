/*
 * Holds one course reference attached to a schedule event as six string fields, read from and
 * written to JSON under keys equal to the property names. It has no logic. Callers either build it
 * empty and set properties, or pass any subset of values to the second constructor; every value
 * left out stays null.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class ScheduleEventCourseEvent
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEventCourseEvent class.
        /// </summary>
        public ScheduleEventCourseEvent()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEventCourseEvent class.
        /// </summary>
        public ScheduleEventCourseEvent(string courseCode = default(string), string campus = default(string), string timeEditId = default(string), string code = default(string), string nameSv = default(string), string nameEn = default(string))
        {
            CourseCode = courseCode;
            Campus = campus;
            TimeEditId = timeEditId;
            Code = code;
            NameSv = nameSv;
            NameEn = nameEn;
            // Runs after all six assignments so that a CustomInit body in another part of this
            // partial class sees the passed values; with no such body the call does nothing.
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "CourseCode")]
        public string CourseCode { get; set; }

        [JsonPropertyAttribute(PropertyName = "Campus")]
        public string Campus { get; set; }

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
