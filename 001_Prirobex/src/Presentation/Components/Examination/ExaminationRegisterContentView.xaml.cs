/*
 * Builds the exam registration content from XAML, then binds it to the given view model after
 * InitializeComponent.
 */
using Microsoft.Maui.Controls;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components.Examination;

public partial class ExaminationRegisterContentView : ContentView
{
    public ExaminationRegisterContentView(ExaminationRegisterContentViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
