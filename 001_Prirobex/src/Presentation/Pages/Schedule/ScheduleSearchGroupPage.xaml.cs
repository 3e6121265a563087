/*
 * Page code-behind that loads its XAML layout, then binds it to the view model passed to its
 * constructor.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Schedule;

public partial class ScheduleSearchGroupPage : ContentPageBase
{
    public ScheduleSearchGroupPage(ScheduleSearchGroupPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
