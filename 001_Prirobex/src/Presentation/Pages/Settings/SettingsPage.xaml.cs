/*
 * Builds the settings page from its XAML markup and makes the injected view model its binding
 * source.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Settings;

public partial class SettingsPage : ContentPageBase
{
	public SettingsPage(SettingsPageViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
