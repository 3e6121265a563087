/*
 * Bindable checkbox list row with selection state, a child-item flag, localized title and
 * subtitle, and a toggle command.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

internal interface ICheckboxListItemViewModel : INotifyPropertyChanged
{
    bool IsSelected { get; }

    bool IsChildItem { get; }

    LocalizedString Title { get; }

    LocalizedString SubTitle { get; }

    IRelayCommand ToggleCommand { get; }
}
