/*
 * Drives the schedule tab of a fresh signed-in session per test, through the start page, the
 * manage page, course and group search and detail pages, and the event and map sheets. Tests read
 * the start page's view model from the shown page's binding context, and the legend as a
 * code-to-colour map, checking them beside the drawn text. Stored colours are read through
 * IPreferenceService before a Restart, and the calendar link is fetched with a plain HttpClient
 * against the stub backend.
 */
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using Prirobex.Data;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// The schedule jobs on the phone, signed in as the seeded student, who starts with one saved
/// course (TDDD27) and one saved sub-group (D1.a, which brings TATA24 and TFYA12).
/// </summary>
[Collection(PhoneCollection.Name)]
public class ScheduleJobTests
{
    /// <summary>
    /// The cast throws unless the schedule start page is the shown page.
    /// </summary>
    private static ScheduleStartPageViewModel StartPage(PhoneSession phone) =>
        (ScheduleStartPageViewModel)phone.Phone.ShownPage!.BindingContext;

    /// <summary>
    /// Keyed by course or group code; ToDictionary throws if a code appears twice.
    /// </summary>
    private static Dictionary<string, Color> Legend(PhoneSession phone) =>
        StartPage(phone).CoursesAndGroupsForLegend.ToDictionary(l => l.ItemCode!, l => l.Color);

    [Fact]
    public void TheScheduleTabShowsTheEventsByDayWithTheLegendAndWithoutCriteriaTheNoCriteriaView()
    {
        using var phone = new PhoneSession();

        var screen = phone.Tab("Navigation_Schedule");
        var legend = Legend(phone);
        var events = StartPage(phone).ScheduleDataViewModel.ScheduleEvents;

        // Legend order: the saved course, the sub-group's two courses, then the sub-group itself.
        Assert.Equal(new[] { "TDDD27", "TATA24", "TFYA12", "D1.a" }, legend.Keys);
        // The three courses each get a distinct colour.
        Assert.Equal(3, legend.Values.Take(3).Distinct().Count());
        // A group always takes the fixed group colour rather than one from the palette.
        Assert.Equal(ScheduleColor.GroupColor.IconBackgroundColor, legend["D1.a"]);
        Assert.Contains(events, e => e.CourseLabel == "TDDD27 Avancerad webbprogrammering" && e.CourseColor == legend["TDDD27"]);
        // Every day that has an event gets its month/day label drawn on the screen.
        Assert.All(events.Select(e => e.DateOnly!.Value).Distinct(), day => Assert.Contains(new DateOnlyViewModel(day).MonthDayLabel.Text, screen));
        Assert.Contains("Schedule_Related_CopySubscriptionUrlTitle", screen);
        Assert.DoesNotContain("Schedule_EmptyView_NoCoursesAdded", screen);

        // Removing the only saved course, then the saved group, leaves the student with no
        // criteria.
        phone.Tap("Schedule_ManageButton");
        phone.Tap("Avancerad webbprogrammering");
        phone.Tap("Schedule_CourseDetailsPage_RemoveButton");
        phone.Tap("Schedule_ManageButton");
        phone.Tap("Datateknik år 1");
        screen = phone.Tap("Schedule_GroupDetailsPage_RemoveButton");

        Assert.Contains("Schedule_EmptyView_NoCoursesAdded", screen);
        Assert.Contains("Schedule_ManageButton", screen);
        // The calendar link is offered only while there is something to subscribe to.
        Assert.DoesNotContain("Schedule_Related_CopySubscriptionUrlTitle", screen);
        Assert.Empty(StartPage(phone).ScheduleDataViewModel.ScheduleEvents);
    }

    [Fact]
    public void ManageListsTheSavedCoursesAndGroupsAndCopiesTheCalendarLinkThatServesTheSchedule()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Schedule");

        var manage = phone.Tap("Schedule_ManageButton");
        // The copy action prints a toast and a clipboard notice under the screen.
        var copied = phone.Tap("Schedule_Related_CopySubscriptionUrlTitle");

        Assert.Contains("Avancerad webbprogrammering", manage);
        Assert.Contains("Datateknik år 1", manage);
        Assert.Contains("[toast] Schedule_Related_CopySubscriptionUrlToastText", copied);
        // Takes the copied text up to the first whitespace from the clipboard notice.
        var link = Regex.Match(copied, @"\[clipboard\] (\S+)").Groups[1].Value;
        Assert.StartsWith(phone.BackendUrl + "/api/scheduleproxy/v1/ical/", link);
        using var http = new HttpClient();
        // The link is fetched directly from the stub backend, outside the app, and serves the
        // course's lecture.
        Assert.Contains("SUMMARY:TDDD27 Föreläsning", http.GetStringAsync(link).GetAwaiter().GetResult());
    }

    [Fact]
    public void ACourseFoundBySearchIsAddedToTheScheduleAndRemovedAgain()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Schedule");
        phone.Tap("Schedule_ManageButton");
        phone.Tap("Schedule_ManagePage_Actions_SearchCourseTitle");

        // The search on "TD" finds the TD courses but not TATA24.
        var found = phone.Type("Schedule_SearchCoursePage_InputPlaceholder", "TD");
        phone.Tap("Programmering av parallelldatorer");
        // Adding the course returns to the schedule, which now lists its events.
        var added = phone.Tap("Schedule_CourseDetailsPage_AddButton");

        Assert.Contains("TDDD27", found);
        Assert.DoesNotContain("TATA24", found);
        Assert.Contains("TDDC78 Programmering av parallelldatorer", added);
        Assert.Contains("TDDC78", Legend(phone).Keys);

        phone.Tap("Schedule_ManageButton");
        phone.Tap("Programmering av parallelldatorer");
        var removed = phone.Tap("Schedule_CourseDetailsPage_RemoveButton");

        // After removal, the course is gone from the schedule while the other saved course stays.
        Assert.DoesNotContain("TDDC78", removed);
        Assert.Contains("TDDD27 Avancerad webbprogrammering", removed);
    }

    [Fact]
    public void AGroupFoundBySearchIsAddedWithTheChosenSubGroupBesideTheSavedOne()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Schedule");
        phone.Tap("Schedule_ManageButton");
        phone.Tap("Schedule_ManagePage_Actions_SearchGroupTitle");
        phone.Type("Schedule_SearchGroupPage_InputPlaceholder", "ED");

        var details = phone.Tap("Elektronikdesign år 1");
        // Chooses the sub-group on the group's details page before adding it.
        phone.Tap("ED1.x");
        var schedule = phone.Tap("Schedule_GroupDetailsPage_AddButton");

        Assert.Contains("Optimeringslära grundkurs", details);
        // The new group's course TAOP07 sits among the courses, ahead of D1.a's, and ED1.x comes
        // last beside D1.a.
        Assert.Equal(new[] { "TDDD27", "TAOP07", "TATA24", "TFYA12", "D1.a", "ED1.x" }, Legend(phone).Keys);
        // The sub-group's own tutorials and its main group's lectures.
        Assert.Contains("Täppan 2", schedule);
        Assert.Contains("Kåkenhus 1", schedule);
        var manage = phone.Tap("Schedule_ManageButton");
        Assert.Contains("Elektronikdesign år 1", manage);
        Assert.Contains("Datateknik år 1", manage);
    }

    [Fact]
    public void AnEventShowsItsDetailsAndTheRoomChosenOnTheMapSheetIsOpened()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Schedule");
        // Found by its binding context, not its drawn description, so the test does not depend on
        // how the event row is labelled.
        var lecture = phone.Screen.Targets.First(t => t.Element.BindingContext is ScheduleEventViewModel { CourseLabel: "TDDD27 Avancerad webbprogrammering" });

        var details = phone.Do(lecture.Tap!);
        phone.Tap("Common_MapDirections");
        // Chooses the second of the event's rooms on the map sheet; the next map tap opens it.
        phone.Tap("B-huset 2");
        var opened = phone.Tap("Common_MapDirections");

        // Time, kind, rooms, teacher, group, link and a further detail are all drawn on the
        // event's details.
        foreach (var text in new[] { "15:15-17:00", "Föreläsning", "B-huset 3, B-huset 2", "Lars Ek", "D3", "https://video.example/tddd27", "webb27" })
        {
            Assert.Contains(text, details);
        }

        Assert.Contains($"[launcher] opened {phone.BackendUrl}/maps/VA?room=VA-B2", opened);
    }

    [Fact]
    public void ARemovedCoursesColourIsFreedAndTheOthersKeepTheirsAfterARestart()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Schedule");
        var before = Legend(phone);

        phone.Tap("Schedule_ManageButton");
        phone.Tap("Avancerad webbprogrammering");
        phone.Tap("Schedule_CourseDetailsPage_RemoveButton");
        // Read after the removal and before the restart, so this is what the restarted app starts
        // from.
        var saved = phone.Services.GetRequiredService<IPreferenceService>().GetScheduleCourseColors();
        phone.Restart();
        phone.Tab("Navigation_Schedule");
        var after = Legend(phone);

        // Only the two courses left keep stored colours.
        Assert.Equal(new[] { "TATA24", "TFYA12" }, saved.Select(c => c!.CourseCode).Order());
        Assert.Equal(new[] { "TATA24", "TFYA12", "D1.a" }, after.Keys);
        Assert.Equal((before["TATA24"], before["TFYA12"]), (after["TATA24"], after["TFYA12"]));
        // Worked out afresh, the first two palette colours would go to the two courses left.
        Assert.NotEqual(ScheduleColor.AllColors[0].IconBackgroundColor, after["TATA24"]);
    }
}
