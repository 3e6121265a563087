/*
 * Holds one exam result of a student as ten strings and one nullable integer, bound to JSON keys
 * that equal the property names. Dates and points arrive as unparsed text, so any date arithmetic
 * or summing of ExamPoints is left to the caller. The parameterized constructor assigns each
 * argument to its property and then calls CustomInit, whose body, if any, lives in another part of
 * the partial class.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Text.Json.Serialization;

namespace Prirobex.Backend.BackendApiClient.Generated.Models
{
    using Models;

    public partial class StudentExamDTO
    {
        /// <summary>
        /// Initializes a new instance of the StudentExamDTO class.
        /// </summary>
        public StudentExamDTO()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the StudentExamDTO class.
        /// </summary>
        public StudentExamDTO(string courseCode = default(string), string examCode = default(string), string examNameEn = default(string), string examNameSv = default(string), string date = default(string), string examPoints = default(string), string examEctsPoints = default(string), string grade = default(string), string gradeScaleCode = default(string), string skrivningspoang = default(string), int? examResult = default(int?))
        {
            CourseCode = courseCode;
            ExamCode = examCode;
            ExamNameEn = examNameEn;
            ExamNameSv = examNameSv;
            Date = date;
            ExamPoints = examPoints;
            ExamEctsPoints = examEctsPoints;
            Grade = grade;
            GradeScaleCode = gradeScaleCode;
            Skrivningspoang = skrivningspoang;
            ExamResult = examResult;
            CustomInit();
        }

        /// <summary>
        /// Customized init values for the instance
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Repeats the course code on each exam, so an exam taken out of its StudentCourseDTO still
        /// names its course; nothing keeps the two codes in step.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "CourseCode")]
        public string CourseCode { get; set; }

        [JsonPropertyAttribute(PropertyName = "ExamCode")]
        public string ExamCode { get; set; }

        [JsonPropertyAttribute(PropertyName = "ExamNameEn")]
        public string ExamNameEn { get; set; }

        [JsonPropertyAttribute(PropertyName = "ExamNameSv")]
        public string ExamNameSv { get; set; }

        [JsonPropertyAttribute(PropertyName = "Date")]
        public string Date { get; set; }

        [JsonPropertyAttribute(PropertyName = "ExamPoints")]
        public string ExamPoints { get; set; }

        [JsonPropertyAttribute(PropertyName = "ExamEctsPoints")]
        public string ExamEctsPoints { get; set; }

        [JsonPropertyAttribute(PropertyName = "Grade")]
        public string Grade { get; set; }

        [JsonPropertyAttribute(PropertyName = "GradeScaleCode")]
        public string GradeScaleCode { get; set; }

        /// <summary>
        /// The attribute sets the JSON key to this exact spelling, so renaming the property alone
        /// does not change what is read or written.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "Skrivningspoang")]
        public string Skrivningspoang { get; set; }

        /// <summary>
        /// Nullable, so a JSON null or a missing key remains null and is not confused with a result
        /// of 0.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "ExamResult")]
        public int? ExamResult { get; set; }

    }
}
