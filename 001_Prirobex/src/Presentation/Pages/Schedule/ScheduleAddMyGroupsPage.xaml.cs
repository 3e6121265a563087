/*
 * Builds the interface declared in the matching XAML markup, then makes the constructor-supplied
 * view model the source that all of that markup's bindings read from.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Schedule;

public partial class ScheduleAddMyGroupsPage : ContentPageBase
{
    public ScheduleAddMyGroupsPage(ScheduleAddMyGroupsPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
