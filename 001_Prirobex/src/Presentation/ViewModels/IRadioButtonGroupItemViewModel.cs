/*
 * Radio group option with localized title and subtitle, a settable selection flag and nested
 * sub-options.
 */
using System.ComponentModel;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public interface IRadioButtonGroupItemViewModel : INotifyPropertyChanged
{
    LocalizedString Title { get; }

    LocalizedString Subtitle { get; }

    bool Selected { get; set; }

    ICollection<IRadioButtonGroupSubItemViewModel> SubItems { get; }
}
