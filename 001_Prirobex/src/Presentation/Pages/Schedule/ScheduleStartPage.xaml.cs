/*
 * Builds the schedule start page's XAML content, then makes the given view model its binding
 * context.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Schedule;

public partial class ScheduleStartPage : ContentPageBase
{
    public ScheduleStartPage(ScheduleStartPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
