/*
 * Carries one course in a student's record: code, names, points, level, its exams and the
 * course-level result. Values come in from JSON by property-name keys. The second constructor lets
 * a caller fill any subset, and every omitted argument stays null, including the Exams list and
 * the nullable ResultStatus. Each nested StudentExamDTO holds its own CourseCode, and nothing here
 * checks that it matches this course's.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class StudentCourseDTO
    {
        /// <summary>
        /// Initializes a new instance of the StudentCourseDTO class.
        /// </summary>
        public StudentCourseDTO()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the StudentCourseDTO class.
        /// </summary>
        public StudentCourseDTO(string courseCode = default(string), string courseNameSv = default(string), string courseNameEn = default(string), string coursePoints = default(string), string courseEctsPoints = default(string), CourseLevelInfoDTO courseLevel = default(CourseLevelInfoDTO), IList<StudentExamDTO> exams = default(IList<StudentExamDTO>), int? resultStatus = default(int?), string date = default(string), string grade = default(string), string gradeScaleCode = default(string))
        {
            CourseCode = courseCode;
            CourseNameSv = courseNameSv;
            CourseNameEn = courseNameEn;
            CoursePoints = coursePoints;
            CourseEctsPoints = courseEctsPoints;
            CourseLevel = courseLevel;
            Exams = exams;
            ResultStatus = resultStatus;
            Date = date;
            Grade = grade;
            GradeScaleCode = gradeScaleCode;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        [JsonPropertyAttribute(PropertyName = "CourseCode")]
        public string CourseCode { get; set; }

        [JsonPropertyAttribute(PropertyName = "CourseNameSv")]
        public string CourseNameSv { get; set; }

        [JsonPropertyAttribute(PropertyName = "CourseNameEn")]
        public string CourseNameEn { get; set; }

        /// <summary>
        /// CoursePoints and CourseEctsPoints are strings, so any numeric use needs parsing by the
        /// caller, which must also cope with null.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "CoursePoints")]
        public string CoursePoints { get; set; }

        [JsonPropertyAttribute(PropertyName = "CourseEctsPoints")]
        public string CourseEctsPoints { get; set; }

        [JsonPropertyAttribute(PropertyName = "CourseLevel")]
        public CourseLevelInfoDTO CourseLevel { get; set; }

        /// <summary>
        /// Null as well as empty when the JSON has no Exams key, so code that iterates it should
        /// test for null first.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Exams")]
        public IList<StudentExamDTO> Exams { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays null rather than becoming 0; the meaning of each
        /// number is not defined in this type.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "ResultStatus")]
        public int? ResultStatus { get; set; }

        [JsonPropertyAttribute(PropertyName = "Date")]
        public string Date { get; set; }

        [JsonPropertyAttribute(PropertyName = "Grade")]
        public string Grade { get; set; }

        [JsonPropertyAttribute(PropertyName = "GradeScaleCode")]
        public string GradeScaleCode { get; set; }

    }
}
