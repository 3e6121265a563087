/*
 * Builds the examinations start page's XAML-defined controls, then binds them to the view model
 * passed in through the constructor.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Layouts;

namespace Prirobex.Presentation.Pages.Examinations;
public partial class ExaminationsStartPage : ContentPageBase
{
	public ExaminationsStartPage(ExaminationsStartPageViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
