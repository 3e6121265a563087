using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The one button of a bottom sheet footer; its text may change while the sheet is open.
/// </summary>
public partial class EvdevanBottomSheetButtonFooterViewModel : ObservableObject, IEvdevanBottomSheetButtonFooterViewModel
{
    [ObservableProperty]
    private LocalizedString _text;

    [ObservableProperty]
    private EvdevanIcon? _icon;

    [ObservableProperty]
    private ICommand _command;

    public EvdevanBottomSheetButtonFooterViewModel(LocalizedString text, ICommand command, EvdevanIcon? icon = null)
    {
        _text = text;
        _command = command;
        _icon = icon;
    }
}
