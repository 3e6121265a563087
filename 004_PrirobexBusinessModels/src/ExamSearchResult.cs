/*
 * Examination search results, with a HasMore flag; the list starts empty.
 */
namespace Prirobex.Business.Models;

public class ExamSearchResult
{
    public bool HasMore { get; set; }
    public List<Examination> Examinations { get; set; } = new List<Examination>();
}
