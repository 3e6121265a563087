/*
 * Tells whether an examination computer action books or unbooks a computer.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

public enum ExaminationBookComputerMode
{
    Book,
    Unbook
}
