/*
 * A MAUI content view that builds its XAML layout and uses the view model given to its constructor
 * as its binding context.
 */
using Microsoft.Maui.Controls;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components.Examination;

public partial class ExaminationBookComputerContentView : ContentView
{
  public ExaminationBookComputerContentView(ExaminationBookComputerContentViewModel viewModel)
  {
    InitializeComponent();
    BindingContext = viewModel;
  }
}
