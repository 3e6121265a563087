/*
 * Loads the XAML layout, then binds it to the view model passed in.
 */
#pragma warning disable

namespace Prirobex.Presentation.Components.Examination;

public partial class ExaminationUnRegisterContentView : ContentView
{
	public ExaminationUnRegisterContentView(ViewModels.ExaminationUnRegisterContentViewModel viewModel)
	{
		InitializeComponent();

		// Set after the layout loads so its bindings resolve against this view model.
		BindingContext = viewModel;
	}
}
