/*
 * List item exposing a localized label and a flag for an empty value.
 */
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public interface ILabelValueListItemViewModel
{
    LocalizedString Label { get; }
    bool IsEmpty { get; }
}
