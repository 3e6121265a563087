/*
 * Maps a More-page key to a Shell route and navigates to it; an unknown key throws
 * ArgumentOutOfRangeException.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Prirobex.Presentation.ViewModels;

public partial class MorePageViewModel : ObservableObject
{
    /// <summary>
    /// The toolkit generates a GoToPageCommand from this method, taking the page key as its
    /// parameter.
    /// </summary>
    [RelayCommand] private async Task GoToPage(string page)
    {
        var pageToGoTo = page switch
        {
            "Exam"         => "ExaminationsStartPage",
            "StudyResults" => "ComingSoonStudyResultsPage",
            "CampusBus"    => "CampusBusStartPage",
            "Settings"     => "SettingsPage",
            _              => throw new ArgumentOutOfRangeException(nameof(page), page, null)
        };
        await Shell.Current.GoToAsync(pageToGoTo);
    }
}
