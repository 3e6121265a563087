using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Prirobex.Presentation.Pages.CampusBus;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Start page of the campus bus: opens the live bus map, the timetable and the traffic
/// information, each built anew from the services when opened.
/// </summary>
public partial class CampusBusStartPageViewModel : ViewModelBase
{
    private readonly IServiceProvider _serviceProvider;

    public CampusBusStartPageViewModel(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        ReportUtil.ReportPageNavigated(typeof(CampusBusStartPage));
    }

    [RelayCommand]
    private async Task ShowCamusBusMapPageAsync()
    {
        var page = _serviceProvider.GetRequiredService<CampusBusMapPage>();
        // Pushed on the current tab's stack, so back returns to the start page.
        await Shell.Current.CurrentPage.Navigation.PushAsync(page);
    }

    [RelayCommand]
    private async Task OpenTimeTableModalAsync()
    {
        var viewModel = _serviceProvider.GetRequiredService<CampusBusTimeTableModalPageViewModel>();
        await Shell.Current.Navigation.PushModalAsync(new CampusBusTimeTableModalPage(viewModel));
    }

    [RelayCommand]
    private async Task OpenTrafficInformationModalAsync()
    {
        var viewModel = _serviceProvider.GetRequiredService<CampusBusTrafficInformationPageViewModel>();
        await Shell.Current.Navigation.PushModalAsync(new CampusBusTrafficInformationModalPage(viewModel));
    }
}
