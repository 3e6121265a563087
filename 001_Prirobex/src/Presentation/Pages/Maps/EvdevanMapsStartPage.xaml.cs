/*
 * Builds the maps start page from its markup and binds it to the injected view model.
 */
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace Prirobex.Presentation.Pages.Maps;

public partial class EvdevanMapsStartPage : ContentPageBase
{
	public EvdevanMapsStartPage(EvdevanMapsStartPageViewModel viewModel)
	{
		InitializeComponent();

		// Set after InitializeComponent so markup-created controls inherit this view model for
		// their bindings.
		BindingContext = viewModel;
    }
}
