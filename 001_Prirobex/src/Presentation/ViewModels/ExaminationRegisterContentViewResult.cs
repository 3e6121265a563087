/*
 * A result flag telling the caller whether to open the special needs modal.
 */
namespace Prirobex.Presentation.ViewModels;

public class ExaminationRegisterContentViewResult
{
    public bool OpenSpecialNeedsModal { get; set; }
}
