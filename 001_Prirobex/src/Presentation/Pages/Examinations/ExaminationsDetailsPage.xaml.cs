using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Examinations;

public partial class ExaminationsDetailsPage : ContentPageBase
{
	public ExaminationsDetailsPage(ExaminationsDetailsPageViewModel viewModel)
	{
		InitializeComponent();

        // Set after InitializeComponent so the XAML bindings resolve against this view model.
        BindingContext = viewModel;
    }
}
