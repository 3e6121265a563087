/*
 * Fills an embedded HTML timetable template with translated titles, the view model's legend and
 * one section per route. A section holds the route title and a table built from those route
 * instances that have at least one stop. Each table row is a stop name and each column is a route
 * instance, so a cell holds that instance's time at that stop.
 */
using System.Text;
using Prirobex.I18n;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Services;

/// <summary>
/// Generates HTML for the campus bus timetable output.
/// </summary>
public class CampusBusHtmlService
{
    public string GenerateHtmlTimetable(CampusBusTimetableViewModel viewModel)
    {
        // Replace leaves the template unchanged when a marker is absent, so each marker must match
        // the template text exactly. The legend lines are joined with <br> inside a single
        // paragraph.
        return EmbeddedResourceProvider.GetEmbeddedResource("campusbus_timetable_template.html")
            .Replace("<!--{{TIMETABLE_SECTIONS}}-->", GenerateHtmlTable(viewModel))
            .Replace("{{TIMETABLE_TITLE}}", I18N.Translate("CampusBus_CampusBus").Text)
            .Replace("{{TIMETABLE_PAGE_TITLE}}", I18N.Translate("CampusBus_Timetable").Text)
            .Replace("<!--{{TIMETABLE_GOOD_TO_NOW_TITLE}}-->", I18N.Translate("CampusBus_GoodToKnow").Text)
            .Replace("<!--{{TIMETABLE_GOOD_TO_NOW_BODY}}-->", "\r\n        <p>\r\n          " + string.Join("<br>\n", I18N.Translate(viewModel.LegendSv, viewModel.LegendEn)) + "\r\n        </p>")
        ;
        
    }
    
    private string GenerateHtmlTable(CampusBusTimetableViewModel viewModel)
    {
        return string.Join("\n", viewModel.Routes.Select(GenerateHtmlTableSection));
    }

    private string GenerateHtmlTableSection(CampusBusTimeTableRouteViewModel route)
    {
        // Hyphens in the title are shown as arrows, so "A-B" renders as "A→B".
        return $"""

                <div>
                    <h2 class="table-title">{route.Title.Replace("-", "→")}</h2>
                {GenerateHtmlTableRouteInstances(route.Instances.Where(i => i.Stops.Any()).ToList())}
                </div>
                """;
    }

    private string GenerateHtmlTableRouteInstances(List<CampusBusTimeTableRouteInstanceViewModel> routeInstances)
    {
        // Stop names are collected across all instances in the order they first appear, with
        // duplicates removed, so a stop served by only some instances still gets its own row.
        var stopNames = routeInstances.SelectMany(i => i.Stops).Select(s => s.Name).Distinct().ToArray();
        StringBuilder sb = new StringBuilder();
        
        foreach (var stopName in stopNames)
        {
            // Produces one entry per instance in instance order. An instance that skips the stop
            // gives "", which keeps the columns aligned. For example, instances [A 08:00, B 08:10]
            // and [A 09:00] give ["08:10", ""] for stop B.
            var times = routeInstances.Select(ri => ri.Stops.FirstOrDefault(s => s.Name == stopName)?.Time ?? "").ToList();
            var stopHtml = GenerateHtmlTableRouteInstanceStop(stopName, times);
            sb.AppendLine(stopHtml);
        }
        
        return $"""

            <div class="table-wrapper">
              <table>
                <tbody>
                  {sb}
                </tbody>
              </table>
            </div>
            """;
    }

    /// <summary>
    /// Builds one row: a header cell for the stop name, followed by one td per time.
    /// </summary>
    private string GenerateHtmlTableRouteInstanceStop(string stopName, List<string> times)
    {
        return $"""

                  <tr>
                    <th>{stopName}</th>
                    {string.Join("", times.Select(t => "<td>" + t + "</td>").ToArray())}
                  </tr>
            """;
    }
}
