/*
 * Binds the page to its injected view model and, on each navigation to it, initializes the group
 * picker without awaiting, then remeasures the page.
 */
using Prirobex.Extensions;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;
using System;
using System.Threading.Tasks;

namespace Prirobex.Presentation.Pages.Schedule;

public partial class ScheduleCourseDetailsPage : ContentPageBase
{
    public ScheduleCourseDetailsPage(ScheduleCourseDetailsPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        InitAsync().Forget();
    }

    private async Task InitAsync()
    {
        await GroupPicker.InitAsync();
        // Remeasure because the picker's initialized content may change its size.
        InvalidateMeasure();
    }
}
