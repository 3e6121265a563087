/*
 * Shows bus stops and live bus positions as pins on a map, refreshing the buses while the page is
 * visible. Navigating to the page starts a polling loop that loads the stop pins once and then
 * reloads live buses about every two seconds. Navigating away sets a flag that ends the loop after
 * its current round. The two flags are shared between the navigation handlers and the loop, so
 * returning quickly revives the running loop instead of starting a second one. Each round
 * reconciles live-bus pins with the feed rather than clearing them all.
 */
using Prirobex.Business.Models;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Components.Maps;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using System.Diagnostics;

namespace Prirobex.Presentation.Pages.CampusBus;

public class CampusBusMapPage : MapPageImpl
{
    /// <summary>
    /// Checked after each fetch and at the end of each round; true ends polling.
    /// </summary>
    private bool _stopPolling = false;
    /// <summary>
    /// True while a polling loop runs, so navigation does not start a second concurrent loop.
    /// </summary>
    private bool _timerLaunched = false;

    private CampusBusMapPageViewModel ViewModel { get; }

    public CampusBusMapPage(CampusBusMapPageViewModel viewModel) : base(viewModel)
    {
        ViewModel = viewModel;

        Title = I18N.Translate("CampusBus_StartPage_LiveBusFeatureSubTitle").Text;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        LaunchTimerAsync().Forget();
    }

    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        base.OnNavigatedFrom(args);

        _stopPolling = true;
    }

    private async Task LaunchTimerAsync()
    {
        if (_timerLaunched)
        {
            // Timer already launched, don't launch a new one; it keeps polling even when the page
            // went away and came back within one poll.
            _stopPolling = false;
            return;
        }

        // Stop pins are rebuilt once per loop start, not on every round.
        await LoadConfigAsync();

        try
        {
            _timerLaunched = true;
            _stopPolling = false;

            const int POLLING_TIME_IN_MS = 2000;
            do
            {
                Stopwatch stopwatch = Stopwatch.StartNew();
                await LoadPointsAsync();
                stopwatch.Stop();
                // Subtracts the fetch time to keep rounds near two seconds: a 500 ms fetch then
                // waits 1500 ms, while a 2500 ms fetch waits only 1 ms.
                await Task.Delay((int) Math.Max(1, POLLING_TIME_IN_MS - stopwatch.ElapsedMilliseconds));
            } while (!_stopPolling);
        }
        finally
        {
            // Cleared however the loop ends, including through an exception, so a later navigation
            // can start a new loop.
            _timerLaunched = false;
        }
    }

    private async Task LoadConfigAsync()
    {
        List<CampusBusStop> busStops = await this.ViewModel.GetBusStopsAsync();

        // Both pin loops on this page iterate over ToList copies, so removing pins does not alter
        // the sequence being enumerated.
        if (Map is Map map)
        {
            // Remove existing bus stop pins
            foreach (CampusBusBusStopPin pin in map.Pins.OfType<CampusBusBusStopPin>().ToList())
            {
                map.Pins.Remove(pin);
            }

            // Add a pin for each bus stop
            foreach (CampusBusStop busStop in busStops)
            {
                map.Pins.Add(new CampusBusBusStopPin()
                {
                    Label = busStop.BusStopName ?? "",
                    Location = new Location(busStop.BusStopLocationLat, busStop.BusStopLocationLon),
                    CustomId = busStop.BusStopId.ToString(System.Globalization.CultureInfo.InvariantCulture)
                });
            }
        }
    }

    private async Task LoadPointsAsync()
    {
        List<LiveBusInformation> buses = await this.ViewModel.GetLiveBusesAsync();

        // The page may have been left during the fetch, in which case the pins are not touched.
        if (_stopPolling)
        {
            return;
        }

        if (Map is Map map)
        {
            List<LiveBusInformation> busesWithLocation = buses
                .Where(b => b.Location != null && b.Location.Latitude != null && b.Location.Longitude != null)
                .ToList();
            // BusId values must be unique here, since ToDictionary throws on a repeated key.
            Dictionary<string, LiveBusLocation> busesToShowIdsLocation = busesWithLocation
                .Where(b => b != null && b.BusId != null && b.Location != null)
                .ToDictionary(b => b.BusId!, b => b.Location!);

            // Remove pins not present in busesWithLocation, or pins that moved more than 10 meters
            foreach (CampusBusLiveBusPin pin in map.Pins.OfType<CampusBusLiveBusPin>()
                .Where(p => p.CustomId == null || !busesToShowIdsLocation.ContainsKey(p.CustomId) || p.Location.CalculateDistance(new Location(busesToShowIdsLocation[p.CustomId].Latitude!.Value, busesToShowIdsLocation[p.CustomId].Longitude!.Value), DistanceUnits.Kilometers) > 0.01).ToList())
            {
                // A bus that moved 25 m (0.025 km > 0.01) loses its pin here and gets a new one
                // below at its current position; smaller moves keep the pin at its old location.
                map.Pins.Remove(pin);
            }

            // Add missing pins
            foreach (LiveBusInformation bus in busesWithLocation!)
            {
                CampusBusLiveBusPin? pin = map.Pins.OfType<CampusBusLiveBusPin>().FirstOrDefault(p => p.CustomId == bus.BusId);
                // Only buses without a matching pin get one, so pins that survived removal are
                // left as they are.
                if (pin == null)
                {

                    map.Pins.Add(new CampusBusLiveBusPin()
                    {
                        Label = bus.GoingTo ?? "",
                        Location = new Location(bus.Location!.Latitude!.Value, bus.Location!.Longitude!.Value),
                        CustomId = bus.BusId
                    });
                }
            }

        }
    }
}
