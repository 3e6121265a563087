// Part of the backend stand-in (see Program.cs): the campus bus (its stops and campuses, the timetable built
// from each route's departures, and live buses placed along their route by the time of day), its read-more
// pages, the app config, the campus map pages and who-am-I.
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Prirobex.Backend.BackendApiClient.Generated.Models;

namespace Prirobex.Stubs.Backend;

internal static class CampusBusRoutes
{
    /// <summary>
    /// A bus shows up at its first stop this long before it leaves.
    /// </summary>
    private static readonly TimeSpan ShownBeforeDeparture = TimeSpan.FromMinutes(15);

    public static void Map(WebApplication app, BackendState state)
    {
        var bus = state.Data.CampusBus;

        app.MapGet("/api/campusbuss/v3/config", (HttpRequest request) => Http.Json(BusConfig(bus, Http.BaseUrl(request))));

        // Stands in for the campus bus read-more pages the config links to (its traffic information).
        app.MapGet("/campusbus/readmore/{language}", (string language) =>
        {
            var text = WebUtility.HtmlEncode(language == "en" ? bus.ReadMoreEn : bus.ReadMoreSv);
            return Results.Content($"<html><head><meta charset=\"utf-8\"><title>{text}</title></head><body><p>{text}</p></body></html>", "text/html; charset=utf-8");
        });

        app.MapGet("/api/campusbuss/v3/timetable", () =>
        {
            var timetable = new TimeTableV3Dto
            {
                LegendSv = bus.LegendSv,
                LegendEn = bus.LegendEn,
                Routes = bus.Routes.Select(route => new TimeTableRouteV3Dto
                {
                    Title = route.Title,
                    Instances = route.Departures.Select(departure => new TimeTableRouteInstanceV3Dto
                    {
                        Stops = route.Stops.Select(stop =>
                        {
                            var time = departure + TimeSpan.FromMinutes(stop.Minutes);
                            return new TimeTableRouteInstanceStopV3Dto
                            {
                                StopName = stop.Name,
                                StopTime = $"{time.Hours:D2}:{time.Minutes:D2}",
                                StopTimeHour = time.Hours,
                                StopTimeMinute = time.Minutes,
                                StopTimeSeeClosest = false,
                                StopTimeOnlyDisembarking = stop.OnlyDisembarking
                            };
                        }).ToList()
                    }).ToList()
                }).ToList()
            };
            return Http.Json(new GenericRestResponseDTOTimeTableV3DtoCampusBusV3Result
            {
                Metadata = new GenericRestResponseDTOMetadataCampusBusV3Result { Resultset = new GenericRestResponseDTOMetadataResultset(1, 0, 1, 1), CustomResult = new CampusBusV3Result(new CampusBusV3ResultCode("Success")) },
                Results = new List<TimeTableV3Dto> { timetable }
            });
        });

        app.MapGet("/api/campusbuss/v3/buses", (HttpContext context) =>
        {
            var now = Http.Now(context);
            var buses = BackendState.IsWeekend(now) ? new List<LiveBusV3Dto>() : bus.Routes.SelectMany((route, i) => route.Departures.Select(d => LiveBus(bus, route, i, d, now))).OfType<LiveBusV3Dto>().ToList();
            return Http.Json(new GenericRestResponseDTOLiveBusesV3DtoCampusBusV3Result
            {
                Metadata = new GenericRestResponseDTOMetadataCampusBusV3Result { Resultset = new GenericRestResponseDTOMetadataResultset(1, 0, 1, 1), CustomResult = new CampusBusV3Result(new CampusBusV3ResultCode("Success")) },
                Results = new List<LiveBusesV3Dto> { new() { LiveBuses = buses } }
            });
        });

        app.MapGet("/api/config", (HttpRequest request) =>
        {
            var config = state.Data.RoomBooking;
            return Http.Json(new ConfigDTO
            {
                AppConfig = new AppConfigDTO { IsCampusbussEnabled = true, IsStudentRoomBookingEnabled = true, IsStudyResultsEnabled = false, IsCourseEvaluationEnabled = false, IsInAppFeedbackEnabled = false },
                AuthConfig = new AuthConfigDTO { OAuth2AdfsHost = Http.BaseUrl(request).TrimEnd('/'), OAuth2ClientId = state.Data.Adfs.ClientId, OAuth2Resource = state.Data.Adfs.Resource, IsAdfsWarningEnabled = false },
                TalConfig = new TALConfigDTO
                {
                    Localities = state.Data.Localities.Select(l => new TALLocalityDTO { KOD = l.Code, BENAMNS = l.NameSv, BENAMNE = l.NameEn }).ToList(),
                    Faculties = state.Data.Exams.Select(e => e.Faculty).Distinct().Select(f => new TALFacultyDTO { KOD = f, BENAMNS = f, BENAMNE = f }).ToList(),
                    Departments = state.Data.Exams.Select(e => e.Department).Distinct().Select(d => new TALDepartmentDTO { KOD = d, BENAMNS = d, BENAMNE = d }).ToList()
                },
                StudentRoomBookingConfig = new StudentRoomBookingConfigDTO
                {
                    Campuses = config.Campuses.Select(c => new CampusDTO { Name = c.Code, DisplayName = c.Title, Order = c.Order }).ToList(),
                    Buildings = config.Buildings.Select(b => new BuildingDTO { Name = b.Title, CampusName = b.CampusCode }).ToList(),
                    BookingNotBeforeHourOfDay = config.BookingNotBeforeHourOfDay,
                    BookingNotAfterHourOfDay = config.BookingNotAfterHourOfDay,
                    BookingStartMinute = config.BookingStartMinute,
                    MaxNumberOfBookingsPerDay = config.MaxNumberOfBookingsPerDay,
                    MaxNumberOfBookedHoursPerDay = config.MaxNumberOfBookedHoursPerDay,
                    NumberOfForwardBookingDays = config.NumberOfForwardBookingDays,
                    NewTimeSlotsReleasedTimeHour = config.NewTimeSlotsReleasedTimeHour,
                    NewTimeSlotsReleasedTimeMinute = config.NewTimeSlotsReleasedTimeMinute
                },
                CampusBusV3Config = BusConfig(bus, Http.BaseUrl(request)),
                MazeMapConfig = new MazeMapConfigDTO
                {
                    MazeMapStartUrlSv = Http.BaseUrl(request) + "maps/",
                    MazeMapStartUrlEn = Http.BaseUrl(request) + "maps/",
                    Campuses = config.Campuses.Select(c => new MazeMapCampus { Id = c.Code, NameSv = c.Title, NameEn = c.Title, StartUrlSv = Http.BaseUrl(request) + "maps/" + c.Code, StartUrlEn = Http.BaseUrl(request) + "maps/" + c.Code }).ToList()
                }
            });
        });

        // Stands in for the campus map site the maps tab shows: the campus's buildings and rooms, and the
        // user's own position, which its script asks the web view for.
        app.MapGet("/maps/{campus}", (string campus) =>
        {
            var config = state.Data.RoomBooking;
            var buildings = config.Buildings.Where(b => b.CampusCode == campus).Select(b => $"<li>{WebUtility.HtmlEncode(b.Title)}</li>");
            var title = config.Campuses.FirstOrDefault(c => c.Code == campus)?.Title;
            return title == null
                ? Results.NotFound()
                : Results.Content($"<html><head><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(title)}</title></head><body><h1>{WebUtility.HtmlEncode(title)}</h1><ul>{string.Concat(buildings)}</ul><p id=\"you\"></p><script>navigator.geolocation.watchPosition(function (p) {{ document.getElementById(\"you\").textContent = p.coords.latitude + \", \" + p.coords.longitude; }});</script></body></html>", "text/html; charset=utf-8");
        });

        app.MapGet("/api/public/whoami", (HttpContext context) =>
        {
            var student = Http.Student(context).Data;
            var now = Http.Now(context);
            return Http.Json(new WhoamiDTO
            {
                IsAuthenticated = true,
                LiUid = student.LiUid,
                LiUdomain = "student",
                FullName = $"{student.GivenName} {student.FamilyName}",
                GivenName = student.GivenName,
                FamilyName = student.FamilyName,
                Email = student.Email,
                Pnr = student.Pnr,
                CanOverride = student.CanOverride,
                TTL = (long)state.LogonTokenLifetime.TotalSeconds,
                Expires = Http.Format(now + state.LogonTokenLifetime)
            });
        });
    }

    private static CampusBusV3ConfigDto BusConfig(CampusBusData bus, string baseUrl)
    {
        return new CampusBusV3ConfigDto
        {
            CampusBusReadMoreSv = baseUrl + "campusbus/readmore/sv",
            CampusBusReadMoreEn = baseUrl + "campusbus/readmore/en",
            Campuses = bus.Campuses.Select(c => new BusCampusV3Dto { Id = c.Id, Name = c.Name, Latitude = c.Latitude, Longitude = c.Longitude, Zoom = c.Zoom }).ToList(),
            BusStops = bus.BusStops.Select(s => new BusStopV3Dto
            {
                BusStopId = s.BusStopId,
                BusStopName = s.BusStopName,
                BusStopLocalityName = s.BusStopLocalityName,
                BusStopCampus = s.BusStopCampus,
                BusStopCampusId = s.BusStopCampusId,
                BusStopLocation = new List<double?> { s.Latitude, s.Longitude },
                IsVallaStart = s.IsVallaStart,
                IsUsStart = s.IsUsStart,
                IsNorrkopingStart = s.IsNorrkopingStart,
                IsNorrkopingHospitalStart = s.IsNorrkopingHospitalStart
            }).ToList()
        };
    }

    /// <summary>
    /// The bus of one departure: waiting at the first stop shortly before it leaves, then moving in a straight
    /// line from stop to stop by the timetable; null when it isn't on the road now.
    /// </summary>
    private static LiveBusV3Dto? LiveBus(CampusBusData bus, BusRouteData route, int routeIndex, TimeSpan departure, DateTime now)
    {
        var time = now.TimeOfDay;
        var arrival = departure + TimeSpan.FromMinutes(route.Stops[^1].Minutes);
        if (time < departure - ShownBeforeDeparture || time >= arrival)
        {
            return null;
        }

        BusStopData Stop(int i) => bus.BusStops.First(s => s.BusStopName == route.Stops[i].Name);
        double latitude, longitude, bearing = 0, speed = 0;
        string? startIn = null;
        if (time < departure)
        {
            (latitude, longitude) = (Stop(0).Latitude, Stop(0).Longitude);
            startIn = $"{(int)Math.Ceiling((departure - time).TotalMinutes)} min";
        }
        else
        {
            var i = Enumerable.Range(0, route.Stops.Count - 1).Last(s => departure + TimeSpan.FromMinutes(route.Stops[s].Minutes) <= time);
            var from = Stop(i);
            var to = Stop(i + 1);
            var legStart = departure + TimeSpan.FromMinutes(route.Stops[i].Minutes);
            var legMinutes = route.Stops[i + 1].Minutes - route.Stops[i].Minutes;
            var fraction = (time - legStart).TotalMinutes / legMinutes;
            latitude = from.Latitude + (to.Latitude - from.Latitude) * fraction;
            longitude = from.Longitude + (to.Longitude - from.Longitude) * fraction;
            var north = (to.Latitude - from.Latitude) * 111_320;
            var east = (to.Longitude - from.Longitude) * 111_320 * Math.Cos(from.Latitude * Math.PI / 180);
            bearing = (Math.Atan2(east, north) * 180 / Math.PI + 360) % 360;
            speed = Math.Sqrt(north * north + east * east) / (legMinutes * 60);
        }

        var start = $"{departure.Hours:D2}:{departure.Minutes:D2}";
        return new LiveBusV3Dto
        {
            Id = $"{routeIndex + 1}-{departure.Hours:D2}{departure.Minutes:D2}",
            DepartureTime = start,
            StartTime = start,
            StartIn = startIn,
            GoingTo = route.Stops[^1].Name,
            LastSeen = Http.Format(now),
            LastSeenDiff = 0,
            IsTimingOut = false,
            IsTimedOut = false,
            Location = new BusLocationV3Dto { Latitude = latitude, Longitude = longitude, Bearing = bearing, Speed = speed, Accuracy = 10 }
        };
    }
}
