/*
 * Builds the page's XAML-defined view, then makes the supplied view model the source for its data
 * bindings.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Schedule
{
    public partial class ScheduleManagePage : ContentPageBase
    {
        public ScheduleManagePage(ScheduleManagePageViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
