using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Loads the campus bus timetable; the page's web view shows TimetableViewModel as HTML once it
/// is set. Pulling to refresh downloads it again.
/// </summary>
public partial class CampusBusTimeTableModalPageViewModel : ViewModelBase
{
    private readonly CampusBusService _campusBusService;
    private readonly CampusBusHtmlService _campusBusHtmlService;

    [ObservableProperty]
    private NotifyTaskCompletion _getTimeTableTask = new();

    [ObservableProperty]
    private CampusBusTimetableViewModel? _timetableViewModel;

    public override NotifyTaskCompletion InitTask => GetTimeTableTask;

    public CampusBusTimeTableModalPageViewModel(CampusBusService campusBusService, CampusBusHtmlService campusBusHtmlService)
    {
        _campusBusService = campusBusService;
        _campusBusHtmlService = campusBusHtmlService;
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // Replaced before awaiting so InitTask exposes the current load and its failure.
            await (GetTimeTableTask = new NotifyTaskCompletion(LoadTimeTable)).Task;
        }
        catch (Exception)
        {
            // Recorded in GetTimeTableTask and displayed by the page.
        }
    }

    private Task LoadTimeTable(bool refresh)
    {
        return IsBusyFor(async () =>
        {
            CampusBusTimeTable timetable = await _campusBusService.GetTimeTableAsync(refresh);
            TimetableViewModel = new CampusBusTimetableViewModel(timetable, _campusBusHtmlService);
        });
    }
}
