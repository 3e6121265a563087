/*
 * Outcome of registering for an examination: a result code, the booked exam if any, lists of other
 * suggested exams and limiting exams, a nullable course-registration flag, Swedish and English
 * error texts, and a client error flag and message.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationRegisterResult
{
    public ExaminationRegisterResultCode ExaminationRegisterResultCode { get; set; }
    public Examination? BookedExam { get; set; }
    public List<Examination> OtherExamSuggestions { get; set; } = new List<Examination>();
    public List<Examination> LimitingExams { get; set; } = new List<Examination>();
    public bool? IsStudentRegisteredToCourse { get; set; }
    public string? ErrorSv { get; set; }
    public string? ErrorEn { get; set; }
    public bool IsClientError { get; set; }
    public string? ClientErrorMessage { get; set; }
}
