/*
 * Builds the page's markup-defined UI, then binds it to the supplied view model.
 */
namespace Prirobex.Presentation.Pages.Schedule;

using Prirobex.Presentation.ViewModels;

public partial class ScheduleSearchCoursePage
{
    public ScheduleSearchCoursePage(ScheduleSearchCoursePageViewModel viewModel)
    {
        InitializeComponent();
        // Child elements inherit this context for their bindings.
        BindingContext = viewModel;
    }
}
