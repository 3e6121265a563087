/*
 * Holds one calendar event as a plain data object that Newtonsoft.Json maps to and from JSON, with
 * each property bound to a JSON key of the same spelling. The parameterless constructor lets the
 * deserializer create an empty instance and then fill in its properties, while the second
 * constructor builds a complete event in one call. No member checks or transforms values, so
 * whatever the JSON or the caller supplies is stored as it is.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Prirobex.Backend.BackendApiClient.Generated.Models;
    using Microsoft.Rest;
    using System.Collections;
    using System.Collections.Generic;

    public class ScheduleEvent
    {
        /// <summary>
        /// Initializes a new instance of the ScheduleEvent class.
        /// </summary>
        public ScheduleEvent()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ScheduleEvent class.
        /// </summary>
        public ScheduleEvent(string eventId = default(string), string startDateTimeString = default(string), string endDateTimeString = default(string), string summary = default(string), string comment = default(string), System.Collections.Generic.IList<ScheduleEventTeachingActivity> teachingActivities = default(System.Collections.Generic.IList<ScheduleEventTeachingActivity>), System.Collections.Generic.IList<ScheduleEventRoom> rooms = default(System.Collections.Generic.IList<ScheduleEventRoom>), System.Collections.Generic.IList<ScheduleEventStudentGroup> studentGroups = default(System.Collections.Generic.IList<ScheduleEventStudentGroup>), System.Collections.Generic.IList<ScheduleEventCourseEvent> courseEvents = default(System.Collections.Generic.IList<ScheduleEventCourseEvent>), System.Collections.Generic.IList<string> courseCodes = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<ScheduleEventTeacher> teachers = default(System.Collections.Generic.IList<ScheduleEventTeacher>), ScheduleEventVideoConf videoConf = default(ScheduleEventVideoConf), string information = default(string))
        {
            // Each argument is stored directly, so the list properties share the caller's list
            // instances, and later changes to those lists show through this event.
            this.EventId = eventId;
            // Start and end times stay as strings with no parsing here, so checking their format
            // and turning them into dates is left to whoever reads them.
            this.StartDateTimeString = startDateTimeString;
            this.EndDateTimeString = endDateTimeString;
            this.Summary = summary;
            this.Comment = comment;
            this.TeachingActivities = teachingActivities;
            this.Rooms = rooms;
            this.StudentGroups = studentGroups;
            this.CourseEvents = courseEvents;
            this.CourseCodes = courseCodes;
            this.Teachers = teachers;
            this.VideoConf = videoConf;
            this.Information = information;
        }

        /// <summary>
        /// The explicit names fix the JSON keys, so renaming a C# property does not change the JSON
        /// that is read or written.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "EventId")]
        public string EventId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "StartDateTimeString")]
        public string StartDateTimeString { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "EndDateTimeString")]
        public string EndDateTimeString { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Summary")]
        public string Summary { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Comment")]
        public string Comment { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "TeachingActivities")]
        public System.Collections.Generic.IList<ScheduleEventTeachingActivity> TeachingActivities { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Rooms")]
        public System.Collections.Generic.IList<ScheduleEventRoom> Rooms { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "StudentGroups")]
        public System.Collections.Generic.IList<ScheduleEventStudentGroup> StudentGroups { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "CourseEvents")]
        public System.Collections.Generic.IList<ScheduleEventCourseEvent> CourseEvents { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "CourseCodes")]
        public System.Collections.Generic.IList<string> CourseCodes { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Teachers")]
        public System.Collections.Generic.IList<ScheduleEventTeacher> Teachers { get; set; }

        /// <summary>
        /// Unlike the collections above, the video conference data is a single nested object rather
        /// than a list.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "VideoConf")]
        public ScheduleEventVideoConf VideoConf { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Information")]
        public string Information { get; set; }
    }
}
