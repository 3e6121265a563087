/*
 * Builds the demo collection page and binds it to a new demo collection view model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Demo;

public partial class DemoCollectionViewPage : ContentPageBase
{
	public DemoCollectionViewPage()
	{
		InitializeComponent();

		var viewModel = new DemoCollectionViewModel();

		BindingContext = viewModel;
	}
}
