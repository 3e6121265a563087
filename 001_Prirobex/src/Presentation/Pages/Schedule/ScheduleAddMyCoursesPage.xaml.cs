/*
 * Builds the page from its markup, then binds the supplied view model as its data context.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Schedule;

public partial class ScheduleAddMyCoursesPage : ContentPageBase
{
    public ScheduleAddMyCoursesPage(ScheduleAddMyCoursesPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
