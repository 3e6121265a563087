/*
 * Nested radio option with a localized title and a settable, change-notifying selection.
 */
using System.ComponentModel;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public interface IRadioButtonGroupSubItemViewModel : INotifyPropertyChanged
{
    LocalizedString Title { get; }

    bool Selected { get; set; }
}
