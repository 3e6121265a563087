using Prirobex.Extensions;
using Microsoft.Maui.Controls.Xaml;
using Prirobex.Presentation.ViewModels;
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.Pages.Schedule;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleGroupDetailsPage : ContentPageBase
{
     private ScheduleGroupDetailsPageViewModel ViewModel { get; }

    public ScheduleGroupDetailsPage(ScheduleGroupDetailsPageViewModel viewModel)
    {
        // Kept separately because BindingContext can be replaced later, while handlers here must
        // reach this view model.
        ViewModel = viewModel;
        InitializeComponent();
        BindingContext = viewModel;
    }
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Fire-and-forget so navigation isn't blocked; InitAsync runs each time the page is
        // navigated to, so the view model's InitAsync must tolerate repeat calls.
        InitAsync().Forget();
    }

    private async Task InitAsync()
    {
        await ViewModel.InitAsync();

        // This is necessary in iOS to ensure the spacing between checkboxes is enough.
        // Otherwise, the checkboxes end up overlapped if group with many courses is loaded.
        InvalidateMeasure();
    }

    private void OnToggleFilterChipSubGroupSelectedChanged(object sender, IsSelectedChangedEventArgs e)
    {
        if (sender is ToggleFilterChip toggleFilterChip &&
            toggleFilterChip.BindingContext is ScheduleGroupSelectionViewModelBase viewModel)
        {
            // A chip's toggle can change whether all subgroups are selected, so the view model
            // recomputes its select-all state from the changed item.
            ViewModel.UpdateSelectAllSelectedValue(viewModel);
        }
    }
}
