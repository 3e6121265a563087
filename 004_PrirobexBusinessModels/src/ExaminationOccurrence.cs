/*
 * One scheduled sitting of an examination: its event id, city and rooms, date and times,
 * registration window, and per-user flags for booking, cancellation, special needs and computer
 * requests. Examination derives its exam-level flags by checking these across its Items.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class ExaminationOccurrence
{
    public int? EventId { get; set; }
    public string? LocationCity { get; set; }
    /// <summary>
    /// Because it is required, this must be given in an object initializer, so the empty default is
    /// always replaced at creation.
    /// </summary>
    public required IEnumerable<ExaminationRoom> LocationRooms { get; set; } = new List<ExaminationRoom>();
    public ExaminationRoom? LocationMyRoom { get; set; }
    public DateOnly? ExamDate { get; set; }
    public int? ExamStartTime { get; set; }
    public int? ExamEndTime { get; set; }
    public double? ExtendedExamEndTime { get; set; }
    public DateOnly? RegistrationPeriodStartDate { get; set; }
    public DateOnly? RegistrationPeriodEndDate { get; set; }
    /// <summary>
    /// IsBookable, IsBookableInFuture, IsGroupedExam and IsMaxPlatsExam feed the matching any-item
    /// flags on Examination.
    /// </summary>
    public bool IsBookable { get; set; }
    public bool IsBookableInFuture { get; set; }
    public bool IsBookedByMe { get; set; }
    public bool IsFullyBooked { get; set; }
    public bool IsGroupedExam { get; set; }
    public bool IsMaxPlatsExam { get; set; }
    public bool IsMaxPlatsPreBookedByMe { get; set; }
    public DateOnly? BookedByMeDate { get; set; }
    public bool IsUnBookable { get; set; }
    public bool IsCancelled { get; set; }
    public bool IsLast { get; set; }
    public bool IsSecondToLast { get; set; }
    public bool IsPnrBooked { get; set; }
    public ExaminationSpecialNeedForExam? SpecialNeeds { get; set; }
    /// <summary>
    /// ShowRequestComputer drives Examination.IsRequestComputerExam; CanRequestComputer is a
    /// separate flag.
    /// </summary>
    public bool ShowRequestComputer { get; set; }
    public bool CanRequestComputer { get; set; }
    public bool IsComputerRequestedByMe { get; set; }
}
