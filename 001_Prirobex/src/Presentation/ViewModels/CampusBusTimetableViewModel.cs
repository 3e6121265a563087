using Prirobex.Business.Models;
using Prirobex.Presentation.Services;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The campus bus timetable as the HTML page shows it: routes with their runs and, per run, the
/// stops with their times, plus the legend in both languages.
/// </summary>
public class CampusBusTimetableViewModel
{
    private readonly CampusBusHtmlService _campusBusHtmlService;

    public CampusBusTimetableViewModel(CampusBusTimeTable timetable, CampusBusHtmlService campusBusHtmlService)
    {
        _campusBusHtmlService = campusBusHtmlService;
        Routes = timetable.Routes.Select(r => new CampusBusTimeTableRouteViewModel(r)).ToList();
        LegendSv = timetable.LegendSv;
        LegendEn = timetable.LegendEn;
    }

    public IEnumerable<CampusBusTimeTableRouteViewModel> Routes { get; }
    public List<string> LegendSv { get; }
    public List<string> LegendEn { get; }

    public string ToHtml() => _campusBusHtmlService.GenerateHtmlTimetable(this);
}

public class CampusBusTimeTableRouteViewModel
{
    public CampusBusTimeTableRouteViewModel(CampusBusTimeTableRoute route)
    {
        Title = route.Title;
        Instances = route.Instances.Select(i => new CampusBusTimeTableRouteInstanceViewModel(i)).ToList();
    }

    public string Title { get; }
    public IEnumerable<CampusBusTimeTableRouteInstanceViewModel> Instances { get; }
}

/// <summary>
/// One run of a route; the stops keep the order of the timetable.
/// </summary>
public class CampusBusTimeTableRouteInstanceViewModel
{
    public CampusBusTimeTableRouteInstanceViewModel(CampusBusTimeTableRouteInstance instance)
    {
        Stops = instance.Stops.Select(s => new CampusBusTimeTableRouteInstanceStopViewModel(s)).ToList();
    }

    public IEnumerable<CampusBusTimeTableRouteInstanceStopViewModel> Stops { get; }
}

public class CampusBusTimeTableRouteInstanceStopViewModel
{
    public CampusBusTimeTableRouteInstanceStopViewModel(CampusBusTimeTableRouteInstanceStop stop)
    {
        Name = stop.StopName ?? "";
        Time = stop.StopTime ?? "";
    }

    public string Name { get; }
    public string Time { get; }
}
