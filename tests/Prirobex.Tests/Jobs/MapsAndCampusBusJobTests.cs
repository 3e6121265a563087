/*
 * Exercises the maps tab and the campus bus features on the phone session: choosing and
 * remembering a campus, the bus map's stops, live buses and location button, the HTML timetable
 * and the traffic information link. Two tests build the campus bus view models by hand around
 * BusGateway, whose bus list, failure switch and call count the test controls. With it they follow
 * pin updates, failure messages, polling while the map is shown, and the empty timetable. Because
 * the live map keeps polling, these tests tap with TapSoon and wait with WaitUntil rather than
 * waiting for the app to settle.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Maps;
using Prirobex.Backend;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Commons;
using Prirobex.Data;
using Prirobex.Host;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Components.Maps;
using Prirobex.Presentation.Pages.CampusBus;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;
using BusinessConfig = Prirobex.Business.Models.CampusBusConfig;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// Sharing the PhoneCollection collection keeps xUnit from running these tests in parallel with the
/// other tests in that collection.
/// </summary>
[Collection(PhoneCollection.Name)]
public class MapsAndCampusBusJobTests
{
    [Fact]
    public void MapTabAsksForACampusOnceThenShowsItsMapAndGrantsTheMapsLocation()
    {
        using var phone = new PhoneSession();
        Assert.Contains("EvdevanMaps_SelectCampus_Title", phone.Tab("Navigation_Map"));
        // The campus is asked for because none is stored yet, and saving it leads straight to that
        // campus's map page.
        phone.Tap("Norrköping");

        var map = phone.Tap("Common_Save");

        Assert.Contains($"web view {phone.BackendUrl}/maps/NO [200 OK] \"Norrköping\"", map);
        // The campus page's script asks for the device location: granted on this phone, so the web view gives it.
        Assert.Contains("[the page asked for the device location: given]", map);
        // After Restart the stored campus is used, so the map opens without the campus prompt.
        phone.Restart();
        var reopened = phone.Tab("Navigation_Map");
        Assert.Contains($"web view {phone.BackendUrl}/maps/NO [200 OK]", reopened);
        Assert.DoesNotContain("EvdevanMaps_SelectCampus_Title", reopened);
    }

    [Fact]
    public void BusMapShowsTheStopsTheLiveBusesAndTheUserAndRemembersTheCampus()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_CampusBus");

        // The bus map polls for buses, so taps are enqueued and screens are awaited with Shows.
        TapSoon(phone, "View_LiveBus");

        Shows(phone, "pin CampusBusBusStopPin \"Campus Valla\" at 58.3975, 15.5775");
        Assert.Contains("pin CampusBusBusStopPin \"Vrinnevisjukhuset\" at 58.5786, 16.1511", phone.Show());
        // The live buses are those the stand-in reports at the time (none at night or at weekends).
        var gateway = phone.Services.GetRequiredService<ICampusBusGateway>();
        WaitUntil(phone, () =>
        {
            // Each check asks the gateway itself for the current buses through PhoneSession.Off,
            // and compares their ids, both sides sorted, with the live pins shown.
            var live = PhoneSession.Off(() => gateway.GetBusesAsync()).Results[0].LiveBuses.Select(b => b.Id);
            return LivePins(ShownMap(phone)).Select(p => p.CustomId).Order().SequenceEqual(live.Order());
        });

        // Choosing Campus Norrköping recentres the map. Leaving for the start page and opening the
        // map again must show the same centre, so the choice is kept.
        TapSoon(phone, "CampusBus_MapPage_SelectCampusButtonTitle");
        Shows(phone, "Campus Norrköping");
        TapSoon(phone, "Campus Norrköping");
        TapSoon(phone, "Common_Save");
        Shows(phone, "map around 58.59,16.179 ");
        // Back is enqueued rather than performed and awaited, for the same reason as the taps.
        phone.Loop.Enqueue(phone.Phone.Back);
        Shows(phone, "## CampusBusStartPage");
        TapSoon(phone, "View_LiveBus");
        Shows(phone, "map around 58.59,16.179 ");

        // The location button's icon names its state, and each tap moves it to the next state,
        // whose text the screen shows.
        TapSoon(phone, "icon_location_arrow_questionmark");
        Shows(phone, "you are shown\n");
        TapSoon(phone, "icon_location_arrow.png");
        Shows(phone, "you are shown, following you\n");
        TapSoon(phone, "icon_location_arrow_solid");
        Shows(phone, "16.179 (0.005493° x 0.010986°)\n");
    }

    [Fact]
    public void TimetableShowsTheStandInsRoutesAsHtml()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_CampusBus");

        var timetable = phone.Tap("View_Schedule");

        Assert.Contains("web view (html) [ok] \"CampusBus_Timetable\"", timetable);
        Assert.Contains("| Campus Valla → US → Norrköping", timetable);
        Assert.Contains("| Vrinnevisjukhuset", timetable);
        Assert.Contains("07:25 08:25 09:25", timetable);
        Assert.Contains("| Bussen går måndag till fredag.", timetable);
    }

    [Fact]
    public void TrafficInformationLaunchesTheReadMoreAddressOfTheConfig()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_CampusBus");
        phone.Show();

        // ElementAt(2) is zero-based, so it picks the third target whose description contains
        // View_Schedule. Its Tap is run inside Do.
        var information = phone.Do(() => phone.Screen.Targets.Where(t => t.What.Contains("View_Schedule")).ElementAt(2).Tap!());

        Assert.Contains("CampusBus_MoreFeaturesComingSoonMessage", information);
        // The launcher must record the readmore/sv address under the backend URL, taken from the
        // config.
        Assert.Contains($"[launcher] opened {phone.BackendUrl}/campusbus/readmore/sv", phone.Tap("ComingSoonPage_CampusBus_ButtonLabel"));
    }

    [Fact]
    public void LiveBusPinsFollowTheBusesWhileTheMapIsShownAndFailuresShowAMessage()
    {
        using var phone = new PhoneSession();
        var gateway = new BusGateway();
        var services = phone.Services;
        // The view model gets a CampusBusService built with BusGateway in place of the registered
        // gateway. Every other dependency comes from the phone's services.
        var viewModel = new CampusBusMapPageViewModel(
            new CampusBusService(services.GetRequiredService<IClock>(), services.GetRequiredService<IReportUtil>(), gateway,
                services.GetRequiredService<CampusBusRepository>(), services.GetRequiredService<CampusBusMapper>()),
            services.GetRequiredService<BusinessConfig>(), services.GetRequiredService<IPreferenceService>(),
            services.GetRequiredService<ILocationService>(), services.GetRequiredService<BottomSheetService>());
        var page = new CampusBusMapPage(viewModel);
        var map = page.Map!;
        // Two buses exist before the page is shown, so the first poll must draw two pins.
        gateway.Buses = [Bus("a", 58.40, 15.58), Bus("b", 58.41, 15.60)];

        // Pushing through the loop's queue leaves the test thread free to settle the loop while
        // the page polls.
        phone.Loop.Enqueue(() => Shell.Current.CurrentPage.Navigation.PushAsync(page));
        WaitUntil(phone, () => LivePins(map).Count == 2);
        // The pin objects are kept so the checks below can see which ones survive the next update.
        var (a, b) = (LivePins(map).Single(p => p.CustomId == "a"), LivePins(map).Single(p => p.CustomId == "b"));

        // The campus sheet comes and goes over the map within one poll: the map keeps polling.
        TapSoon(phone, "CampusBus_MapPage_SelectCampusButtonTitle");
        WaitUntil(phone, () => phone.Show().Contains("Campus US"));
        TapSoon(phone, "Campus US");
        TapSoon(phone, "Common_Save");
        WaitUntil(phone, () => phone.Phone.ShownPage == page);

        // a moved 5 m (its pin stays), b about a kilometre (its pin moves), c is new.
        gateway.Buses = [Bus("a", 58.40004, 15.58), Bus("b", 58.42, 15.60), Bus("c", 58.43, 15.61)];
        WaitUntil(phone, () => LivePins(map).Count == 3);
        // Assert.Same checks identity, not equality, so a's pin object must have been kept, while
        // b's old object must be gone.
        Assert.Same(a, LivePins(map).Single(p => p.CustomId == "a"));
        Assert.Equal(58.42, LivePins(map).Single(p => p.CustomId == "b").Location.Latitude);
        Assert.DoesNotContain(b, LivePins(map));

        gateway.Fail = true;
        // A failing poll must show the error and remove every live pin. The next good poll must
        // restore the pins and hide the error.
        WaitUntil(phone, () => phone.Show().Contains("CampusBus_MapPage_ErrorGettingBuses"));
        Assert.Empty(LivePins(map));
        gateway.Fail = false;
        gateway.Buses = [Bus("c", 58.43, 15.61)];
        WaitUntil(phone, () => LivePins(map).Count == 1 && !phone.Show().Contains("CampusBus_MapPage_ErrorGettingBuses"));

        // Off the screen the map stops asking.
        phone.Loop.Enqueue(phone.Phone.Back);
        WaitUntil(phone, () => phone.Phone.ShownPage != page);
        // Calls are counted after the page has left. Over the next three seconds at most one more
        // call may come, e.g. 12 before allows 12 or 13.
        var calls = gateway.Calls;
        // With seconds set, the condition is ignored and the loop simply runs that long.
        WaitUntil(phone, () => true, seconds: 3);
        Assert.InRange(gateway.Calls, calls, calls + 1);
    }

    [Fact]
    public void TimetableWithoutATimetableKeepsTheEmptyPage()
    {
        using var phone = new PhoneSession();
        var services = phone.Services;
        // Fail affects only the buses. GetTimetableAsync fails regardless, so the timetable task
        // faults.
        var gateway = new BusGateway { Fail = true };
        var viewModel = new CampusBusTimeTableModalPageViewModel(
            new CampusBusService(services.GetRequiredService<IClock>(), services.GetRequiredService<IReportUtil>(), gateway,
                services.GetRequiredService<CampusBusRepository>(), services.GetRequiredService<CampusBusMapper>()),
            services.GetRequiredService<CampusBusHtmlService>());
        var page = new CampusBusTimeTableModalPage(viewModel);

        phone.Do(() => phone.Phone.Window.Navigation.PushModalAsync(page));

        // The fault is read from the view model's task. The page must still hold an HTML source
        // with a body but no visible text.
        Assert.True(viewModel.GetTimeTableTask.IsFaulted);
        var webView = ((IVisualTreeElement)page).GetVisualTreeDescendants().OfType<CampusBusTimeTableWebView>().Single();
        var html = Assert.IsType<HtmlWebViewSource>(webView.Source).Html;
        Assert.Contains("<body>", html);
        Assert.Equal("", Browser.HtmlToText(html));
    }

    /// <summary>
    /// Only live-bus pins are returned; stop pins are of another type and are filtered out.
    /// </summary>
    private static List<CampusBusLiveBusPin> LivePins(Map map) => map.Pins.OfType<CampusBusLiveBusPin>().ToList();

    /// <summary>
    /// Single fails the test unless exactly one Map is visible.
    /// </summary>
    private static Map ShownMap(PhoneSession phone) => Screen.Visible(phone.Phone.ShownPage!).OfType<Map>().Single();

    /// <summary>Runs the main loop until the condition holds (or, with seconds, for that long): the polling map never falls quiet.</summary>
    private static void WaitUntil(PhoneSession phone, Func<bool> condition, int seconds = 0)
    {
        // Without seconds, the deadline is 30 s and the loop stops as soon as the condition holds.
        // With seconds, it always runs that long and never times out.
        var end = DateTime.UtcNow.AddSeconds(seconds > 0 ? seconds : 30);
        while (seconds > 0 ? DateTime.UtcNow < end : !condition())
        {
            // The timeout message carries the screen as shown at that moment.
            Assert.True(seconds > 0 || DateTime.UtcNow < end, "timed out:\n" + phone.Show());
            phone.Loop.Settle(50, 200);
        }
    }

    /// <summary>
    /// Line endings are normalised to \n, so expected texts that end in \n match on every platform.
    /// </summary>
    private static void Shows(PhoneSession phone, string text) =>
        WaitUntil(phone, () => phone.Show().ReplaceLineEndings("\n").Contains(text, StringComparison.Ordinal));

    /// <summary>A tap as the host's, without waiting for the app to fall quiet.</summary>
    private static void TapSoon(PhoneSession phone, string what)
    {
        // Show runs first so that Screen.Targets describes the current screen. The first target
        // whose description contains the text then has its tap enqueued.
        phone.Show();
        phone.Loop.Enqueue(phone.Screen.Targets.First(t => t.What.Contains(what, StringComparison.Ordinal)).Tap!);
    }

    private static LiveBusV3Dto Bus(string id, double latitude, double longitude) =>
        new() { Id = id, GoingTo = "Campus Valla", Location = new BusLocationV3Dto { Latitude = latitude, Longitude = longitude } };

    /// <summary>The campus bus endpoints with buses the test moves, or failing.</summary>
    private sealed class BusGateway : ICampusBusGateway
    {
        /// <summary>
        /// Set by the test between waits and read on each poll.
        /// </summary>
        public volatile bool Fail;
        public List<LiveBusV3Dto> Buses { get; set; } = [];
        public int Calls { get; private set; }

        public Task<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result> GetBusesAsync(CancellationToken cancellationToken = default)
        {
            // Every call counts, failing ones too. A copy of Buses is returned, so later changes
            // to Buses do not alter an earlier reply.
            Calls++;
            return Fail
                ? Task.FromException<GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result>(new HttpRequestException("down"))
                : Task.FromResult(new GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result { Results = [new LiveBusesV3Dto { LiveBuses = Buses.ToList() }] });
        }

        public Task<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result> GetTimetableAsync(CancellationToken cancellationToken = default) =>
            Task.FromException<GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result>(new HttpRequestException("down"));

        public Task<CampusBusV3ConfigDto> GetCampusBusV2Config(CancellationToken cancellationToken = default) =>
            Task.FromResult(new CampusBusV3ConfigDto());
    }
}
