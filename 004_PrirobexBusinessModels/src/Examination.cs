/*
 * Groups the occurrences of one examination with its course and exam names and its credits.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class Examination
{
    public required List<ExaminationOccurrence> Items { get; set; } = new List<ExaminationOccurrence>();

    /// <summary>
    /// Occurrences with a null EventId are dropped, so this can yield fewer ids than Items has.
    /// </summary>
    public IEnumerable<int> EventIds => Items.Select(x => x.EventId).OfType<int>();
    /// <summary>
    /// Each flag is re-evaluated over Items on every read and is true when any occurrence has it.
    /// </summary>
    public bool AnyIsBookable => Items.Any(x => x.IsBookable);
    public bool AnyIsBookableInFuture => Items.Any(x => x.IsBookableInFuture);
    public bool IsGroupedExam => Items.Any(x => x.IsGroupedExam);
    public bool IsMaxPlatsExam => Items.Any(x => x.IsMaxPlatsExam);
    /// <summary>
    /// One flagged item makes this true; two or more items with any flagged give the multiple
    /// variant instead; empty Items makes both false.
    /// </summary>
    public bool IsSingleMaxPlatsExam => Items.Count == 1 && IsMaxPlatsExam;
    public bool IsMultipleMaxPlatsExam => Items.Count > 1 && IsMaxPlatsExam;
    public bool IsRequestComputerExam => Items.Any(x => x.ShowRequestComputer);
    public string? ExaminationCode { get; set; }
    public string? ExaminationNameSv { get; set; }
    public string? ExaminationNameEn { get; set; }
    public string? CourseCode { get; set; }
    public string? CourseNameEn { get; set; }
    public string? CourseNameSv { get; set; }
    public double? Credits { get; set; }
    public string? StudentInfo { get; set; }
}
