/*
 * Loads the home page markup, then binds it to the supplied view model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Home;

public partial class HomePage : ContentPageBase
{
	public HomePage(HomePageViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
