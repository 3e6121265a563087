/*
 * Holds one course evaluation record for JSON exchange through Newtonsoft. Each public property is
 * tied by its JsonProperty attribute to a key of the same spelling. The second constructor only
 * stores its arguments, so a record can be built in one expression. Instances of this type are the
 * elements of the results list in
 * GenericRestResponseDTOCourseEvaluationDTOGetCourseEvaluationsResult.
 */
namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class CourseEvaluationDTO
    {
        /// <summary>
        /// Initializes a new instance of the CourseEvaluationDTO class.
        /// </summary>
        public CourseEvaluationDTO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CourseEvaluationDTO class.
        /// </summary>
        public CourseEvaluationDTO(string courseCode = default(string), string courseTitle = default(string), string syllabusLink = default(string), bool? vfu = default(bool?), string surveyLink = default(string), string surveyCloseDayDate = default(string), double? hoursLeftToAnswer = default(double?), bool? answered = default(bool?), string reportCommentedCreated = default(string), string reportCreated = default(string), string reportLink = default(string))
        {
            // Every parameter defaults to null, so callers can pass any subset by name; the rest
            // stay null, which is the same state the parameterless constructor leaves.
            CourseCode = courseCode;
            CourseTitle = courseTitle;
            SyllabusLink = syllabusLink;
            Vfu = vfu;
            SurveyLink = surveyLink;
            SurveyCloseDayDate = surveyCloseDayDate;
            HoursLeftToAnswer = hoursLeftToAnswer;
            Answered = answered;
            ReportCommentedCreated = reportCommentedCreated;
            ReportCreated = reportCreated;
            ReportLink = reportLink;
        }

        [JsonProperty(PropertyName = "CourseCode")]
        public string CourseCode { get; set; }

        [JsonProperty(PropertyName = "CourseTitle")]
        public string CourseTitle { get; set; }

        [JsonProperty(PropertyName = "SyllabusLink")]
        public string SyllabusLink { get; set; }

        /// <summary>
        /// Vfu and Answered are bool?, so an absent key reads as null rather than false; reading
        /// .Value on null throws InvalidOperationException, so compare with == true instead.
        /// </summary>
        [JsonProperty(PropertyName = "Vfu")]
        public bool? Vfu { get; set; }

        [JsonProperty(PropertyName = "SurveyLink")]
        public string SurveyLink { get; set; }

        /// <summary>
        /// SurveyCloseDayDate, ReportCommentedCreated and ReportCreated are plain strings; no
        /// parsing or format check happens here, so the caller must parse them.
        /// </summary>
        [JsonProperty(PropertyName = "SurveyCloseDayDate")]
        public string SurveyCloseDayDate { get; set; }

        /// <summary>
        /// Null here is distinct from 0.0, and nothing here rejects a negative value.
        /// </summary>
        [JsonProperty(PropertyName = "HoursLeftToAnswer")]
        public double? HoursLeftToAnswer { get; set; }

        [JsonProperty(PropertyName = "Answered")]
        public bool? Answered { get; set; }

        [JsonProperty(PropertyName = "ReportCommentedCreated")]
        public string ReportCommentedCreated { get; set; }

        [JsonProperty(PropertyName = "ReportCreated")]
        public string ReportCreated { get; set; }

        [JsonProperty(PropertyName = "ReportLink")]
        public string ReportLink { get; set; }

    }
}
