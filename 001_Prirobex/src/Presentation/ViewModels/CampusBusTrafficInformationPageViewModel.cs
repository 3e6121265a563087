using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.I18n;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Traffic information links out to the read-more page of the campus bus config, in the app's
/// language.
/// </summary>
public partial class CampusBusTrafficInformationPageViewModel : ObservableObject
{
    private readonly CampusBusConfig _campusBusConfig;

    public CampusBusTrafficInformationPageViewModel(CampusBusConfig campusBusConfig)
    {
        _campusBusConfig = campusBusConfig;
    }

    [RelayCommand]
    private async Task GoToExternalLinkAsync()
    {
        string url = I18N.Translate(_campusBusConfig.CampusBusReadMoreSv ?? "", _campusBusConfig.CampusBusReadMoreEn ?? "").Text;
        await LauncherService.OpenUrlAsync(url);
    }
}
