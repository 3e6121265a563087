/*
 * A radio button group: its icon and its collection of options.
 */
namespace Prirobex.Presentation.ViewModels;

public interface IRadioButtonGroupViewModel
{
    EvdevanIcon Icon { get; }

    ICollection<IRadioButtonGroupItemViewModel> Items { get; }
}
