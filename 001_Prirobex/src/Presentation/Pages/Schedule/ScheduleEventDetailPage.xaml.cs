/*
 * Builds the page's XAML-defined controls and binds them to the passed-in view model.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Schedule;

public partial class ScheduleEventDetailPage : ContentPageBase
{
	public ScheduleEventDetailPage(ScheduleEventDetailPageViewModel viewModel)
	{
		InitializeComponent();
        // Set after InitializeComponent so that the XAML bindings resolve against this view model.
        BindingContext = viewModel;
	}
}
