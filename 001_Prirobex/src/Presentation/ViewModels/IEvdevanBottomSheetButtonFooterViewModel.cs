/*
 * Bindable bottom-sheet footer button with settable localized text, an optional icon and its
 * command.
 */
using System.ComponentModel;
using System.Windows.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public interface IEvdevanBottomSheetButtonFooterViewModel : INotifyPropertyChanged
{
    public LocalizedString Text { get; set; }
    public EvdevanIcon? Icon { get; set; }
    public ICommand Command { get; set; }
}
