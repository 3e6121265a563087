/*
 * Converts campus bus data from the backend's generated V3 DTOs into business models: a timetable
 * of routes, route instances and stops, a list of live bus positions, and a bus configuration of
 * stops and campuses. Each public Map overload walks its DTO tree by calling a private Map
 * overload for the next level down, picked by parameter type. Every missing list becomes an empty
 * list and every missing nullable flag becomes false, so callers get non-null collections. The
 * injected clock is the only state, and it stamps LastUpdated with the time of mapping rather than
 * a time from the backend.
 */
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirobex.Business.Mappers;

public class CampusBusMapper
{
    private readonly IClock _clock;
    public CampusBusMapper(IClock clock)
    {
        _clock = clock;
    }

    public CampusBusTimeTable Map(TimeTableV3Dto timeTableDto)
    {
        return new CampusBusTimeTable
        {
            LastUpdated = timeTableDto != null ? _clock.UtcNow : DateTime.MinValue,
            Routes = Map(timeTableDto?.Routes),
            LegendSv = timeTableDto?.LegendSv?.ToList() ?? new List<string>(),
            LegendEn = timeTableDto?.LegendEn?.ToList() ?? new List<string>()
        };
    }

    private List<CampusBusTimeTableRoute> Map(IList<TimeTableRouteV3Dto> items)
    {
        // Select(Map) binds to the single-route overload by element type, and a null list gives an
        // empty list, not null.
        return items?.Select(Map)?.ToList() ?? new();
    }

    private CampusBusTimeTableRoute Map(TimeTableRouteV3Dto routeDto)
    {
        return new CampusBusTimeTableRoute
        {
            Title = routeDto.Title,
            Instances = Map(routeDto.Instances)
        };
    }

    private List<CampusBusTimeTableRouteInstance> Map(IList<TimeTableRouteInstanceV3Dto> items)
    {
        return items?.Select(Map)?.ToList() ?? new();
    }

    private CampusBusTimeTableRouteInstance Map(TimeTableRouteInstanceV3Dto routeInstanceDto)
    {
        return new CampusBusTimeTableRouteInstance
        {
            Stops = Map(routeInstanceDto.Stops)
        };
    }

    private List<CampusBusTimeTableRouteInstanceStop> Map(IList<TimeTableRouteInstanceStopV3Dto> items)
    {
        return items?.Select(Map)?.ToList() ?? new();
    }

    private CampusBusTimeTableRouteInstanceStop Map(TimeTableRouteInstanceStopV3Dto stopDto)
    {
        return new CampusBusTimeTableRouteInstanceStop
        {
            StopName = stopDto.StopName,
            StopTime = stopDto.StopTime,
            StopTimeSeeClosest = stopDto.StopTimeSeeClosest ?? false,
            StopTimeHour = stopDto.StopTimeHour,
            StopTimeMinute = stopDto.StopTimeMinute,
        };
    } 

    public List<LiveBusInformation> Map(IList<LiveBusV3Dto> items)
    {
        return items?.Select(Map).ToList() ?? new();
    }

    private LiveBusInformation Map(LiveBusV3Dto item)
    {
        return new LiveBusInformation
        {
            BusId = item.Id,
            GoingTo = item.GoingTo,
            LastSeen = item.LastSeen,
            LastSeenDiff = item.LastSeenDiff,
            IsTimingOut = item.IsTimingOut ?? false,
            IsTimedOut = item.IsTimedOut ?? false,
            Location = Map(item.Location),
            StartIn = item.StartIn,
            StartTime = item.StartTime,
        };
    }

    /// <summary>
    /// Returns null when the bus reports no location, so LiveBusInformation.Location stays null
    /// instead of holding zeroed coordinates.
    /// </summary>
    private LiveBusLocation? Map(BusLocationV3Dto? location)
    {
        if (location == null)
        {
            return null;
        }

        return new LiveBusLocation
        {
            Accuracy = location.Accuracy,
            Bearing = location.Bearing,
            Latitude = location.Latitude,
            Longitude = location.Longitude,
            Speed = location.Speed,
        };
    }

    /// <summary>
    /// Unlike the timetable overload, LastUpdated is the current clock time even when lists are
    /// missing. Campuses rejected by the campus overload come back null and OfType drops them, so
    /// the campus list can be shorter than the DTO list, while bus stops map one to one.
    /// </summary>
    public CampusBusConfig Map(CampusBusV3ConfigDto configDto)
    {
        return new CampusBusConfig
        {
            LastUpdated = _clock.UtcNow,
            BusStops = configDto.BusStops != null ? configDto.BusStops.Select(Map).ToList() : new List<CampusBusStop>(),
            Campuses = configDto.Campuses != null ? configDto.Campuses.Select(Map).OfType<CampusBusCampus>().ToList() : new List<CampusBusCampus>(),
            CampusBusReadMoreSv = configDto.CampusBusReadMoreSv,
            CampusBusReadMoreEn = configDto.CampusBusReadMoreEn
        };
    }

    /// <summary>
    /// Nullable numbers default to 0 and flags to false. Coordinates are read only when
    /// BusStopLocation holds exactly two values, latitude then longitude: [58.59, 16.18] gives lat
    /// 58.59 and lon 16.18, a list of one or three values gives 0 for both, and a null entry gives
    /// 0 for that coordinate.
    /// </summary>
    private static CampusBusStop Map(BusStopV3Dto busStopDto)
    {
        return new CampusBusStop
        {
            BusStopId = busStopDto.BusStopId ?? 0,
            BusStopLocalityName = busStopDto.BusStopLocalityName,
            BusStopCampus = busStopDto.BusStopCampus,
            BusStopCampusId = busStopDto.BusStopCampusId ?? 0,
            BusStopName = busStopDto.BusStopName,
            BusStopLocationLat = busStopDto.BusStopLocation is { Count: 2 } ? busStopDto.BusStopLocation.ElementAt(0) ?? 0 : 0,
            BusStopLocationLon = busStopDto.BusStopLocation is { Count: 2 } ? busStopDto.BusStopLocation.ElementAt(1) ?? 0 : 0,
            IsNorrkopingHospitalStart = busStopDto.IsNorrkopingHospitalStart ?? false,
            IsNorrkopingStart = busStopDto.IsNorrkopingStart ?? false,
            IsUsStart = busStopDto.IsUsStart ?? false,
            IsVallaStart = busStopDto.IsVallaStart ?? false,
        };
    }

    /// <summary>
    /// Returns null unless Id, Name, Latitude, Longitude and Zoom are all present, so no campus is
    /// built without a position or zoom; the start URLs may still be null.
    /// </summary>
    private static CampusBusCampus? Map(BusCampusV3Dto campusDto)
    {
        if (campusDto == null ||
            campusDto.Id == null || campusDto.Name == null || campusDto.Latitude == null || campusDto.Longitude == null || campusDto.Zoom == null)
        {
            return null;
        }
        return new CampusBusCampus
        {
            Id = campusDto.Id.Value,
            Name = campusDto.Name,
            StartUrlSv = campusDto.StartUrlSv,
            StartUrlEn = campusDto.StartUrlEn,
            Latitude = campusDto.Latitude.Value,
            Longitude = campusDto.Longitude.Value,
            Zoom = campusDto.Zoom.Value
        };
    }
}
