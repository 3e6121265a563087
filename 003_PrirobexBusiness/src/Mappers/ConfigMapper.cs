/*
 * Builds the app's Config from the backend's ConfigDTO by filling four sections: examination
 * links, Evdevan maps, room booking and campus bus. Each section has its own private mapper.
 * Examination, maps and room booking fall back to built-in values field by field when the backend
 * leaves them out, and the campus bus section is handed to CampusBusMapper. The injected clock
 * stamps LastUpdated at mapping time and is passed on, so the bus config takes its stamp from the
 * same clock.
 */
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;

namespace Prirobex.Business.Mappers;

public class ConfigMapper
{
    private readonly IClock _clock;
    public ConfigMapper(IClock clock)
    {
        _clock = clock;
    }

    public Config Map(Backend.BackendApiClient.Generated.Models.ConfigDTO configFromBackend)
    {
        return new Config
        {
            LastUpdated = _clock.UtcNow,
            ExaminationConfig = MapExaminationConfig(configFromBackend),
            EvdevanMapsConfig = MapEvdevanMapsConfig(configFromBackend),
            RoomBookingConfig = MapRoomBookingConfig(configFromBackend.StudentRoomBookingConfig),
            CampusBusConfig = MapCampusBusConfig(configFromBackend.CampusBusV3Config)
        };
    }

    /// <summary>
    /// Each URL falls back to a built-in address when the backend value is null; the maps template
    /// keeps its {locationName} placeholder as written.
    /// </summary>
    private ExaminationConfig MapExaminationConfig(Backend.BackendApiClient.Generated.Models.ConfigDTO configFromBackend)
    {
        return new ExaminationConfig
        {
            DigitalExamInfoUrlSv = configFromBackend.AppConfig.ExamDigitalExamInfoUrlSv ?? "https://studentportal.example/sites/student-under-studietiden/SitePages/digital-tenta.aspx",
            DigitalExamInfoUrlEn = configFromBackend.AppConfig.ExamDigitalExamInfoUrlEn ?? "https://studentportal.example/sites/student-under-studietiden/SitePages/en/digital-tenta.aspx",
            ExamFallbackMapsWebSiteUrlTemplate = configFromBackend.AppConfig.ExamFallbackMapsWebSiteUrlTemplate ?? "https://use.mazemap.com/#v=1&config=evdevan&search={locationName}",
        };
    }

    /// <summary>
    /// Only the Swedish start URL and Swedish campus names and URLs are used. A missing maps config
    /// gives an empty start URL and an empty campus array rather than null.
    /// </summary>
    private EvdevanMapsConfig MapEvdevanMapsConfig(Backend.BackendApiClient.Generated.Models.ConfigDTO configFromBackend)
    {
        return new EvdevanMapsConfig
        {
            MapsStartUrl = configFromBackend.MazeMapConfig?.MazeMapStartUrlSv ?? "",
            Campuses = Map(configFromBackend.MazeMapConfig?.Campuses ?? new List<Backend.BackendApiClient.Generated.Models.MazeMapCampus>())
        };
    }

    private EvdevanMapsCampus[] Map(IList<Backend.BackendApiClient.Generated.Models.MazeMapCampus> campusesFromBackend)
    {
        return campusesFromBackend.Select(Map).ToArray();
    }

    private EvdevanMapsCampus Map(Backend.BackendApiClient.Generated.Models.MazeMapCampus campusFromBackend)
    {
        return new EvdevanMapsCampus
        {
            Id = campusFromBackend.Id,
            Name = campusFromBackend.NameSv,
            StartUrl = campusFromBackend.StartUrlSv
        };
    }

    /// <summary>
    /// Each setting falls back to its own default when either the whole DTO or that one field is
    /// null, so a partial DTO mixes backend and default values: one carrying only
    /// MaxNumberOfBookingsPerDay = 2 yields 2 bookings a day with a 7 to 22 booking window, 4
    /// booked hours, 3 forward days and new slots released at 22:00.
    /// </summary>
    private RoomBookingConfig MapRoomBookingConfig(Backend.BackendApiClient.Generated.Models.StudentRoomBookingConfigDTO? configFromBackend)
    {
        return new RoomBookingConfig
        {
            BookingNotBeforeHourOfDay = configFromBackend?.BookingNotBeforeHourOfDay ?? 7,
            BookingNotAfterHourOfDay = configFromBackend?.BookingNotAfterHourOfDay ?? 22,
            BookingStartMinute = configFromBackend?.BookingStartMinute ?? 15,
            MaxNumberOfBookingsPerDay = configFromBackend?.MaxNumberOfBookingsPerDay ?? 4,
            MaxNumberOfBookedHoursPerDay = configFromBackend?.MaxNumberOfBookedHoursPerDay ?? 4d,
            NumberOfForwardBookingDays = configFromBackend?.NumberOfForwardBookingDays ?? 3,
            NewTimeSlotsReleasedTimeHour = configFromBackend?.NewTimeSlotsReleasedTimeHour ?? 22,
            NewTimeSlotsReleasedTimeMinute = configFromBackend?.NewTimeSlotsReleasedTimeMinute ?? 0,
            TimeEditStudentBookingLoginUrl = configFromBackend?.TimeEditStudentBookingLoginUrl ?? "https://cloud.timeedit.net/evdevan/web/wr_stud/",
            BookingInfoUrlSv = configFromBackend?.BookingInfoUrlSv ?? "https://student.university.example/studenttjanster/boka-lokal?l=sv",
            BookingInfoUrlEn = configFromBackend?.BookingInfoUrlEn ?? "https://student.university.example/studenttjanster/boka-lokal?l=en",
            Campuses = MapRoomBookingConfigCampuses(configFromBackend?.Campuses ?? new List<Backend.BackendApiClient.Generated.Models.CampusDTO>()),
            Buildings = MapRoomBookingConfigBuildings(configFromBackend?.Buildings ?? new List<Backend.BackendApiClient.Generated.Models.BuildingDTO>())
        };
    }
    /// <summary>
    /// Select with a method taking (item, index) passes each campus's zero-based position along
    /// with the campus.
    /// </summary>
    private List<RoomBookingCampus> MapRoomBookingConfigCampuses(IList<Backend.BackendApiClient.Generated.Models.CampusDTO> campuses)
    {
        return campuses.Select(MapRoomBookingConfigCampus).ToList();
    }
    /// <summary>
    /// Order falls back to that position: the third campus in the list with a null Order gets 2,
    /// while a campus with an Order keeps it as sent. Code is filled from the backend campus Name,
    /// the same kind of value a building's CampusCode is filled from.
    /// </summary>
    private RoomBookingCampus MapRoomBookingConfigCampus(Backend.BackendApiClient.Generated.Models.CampusDTO campus, int index)
    {
        return new RoomBookingCampus
        {
            Code = campus.Name,
            Title = campus.DisplayName,
            Order = campus.Order ?? index
        };
    }
    private List<RoomBookingBuilding> MapRoomBookingConfigBuildings(IList<Backend.BackendApiClient.Generated.Models.BuildingDTO> buildings)
    {
        return buildings.Select(MapRoomBookingConfigBuilding).ToList();
    }
    private RoomBookingBuilding MapRoomBookingConfigBuilding(Backend.BackendApiClient.Generated.Models.BuildingDTO building)
    {
        return new RoomBookingBuilding
        {
            Title = building.Name,
            CampusCode = building.CampusName
        };
    }

    /// <summary>
    /// A new CampusBusMapper is created for each call and holds only the clock, so nothing carries
    /// over between calls. The config overload is chosen by the static parameter type
    /// CampusBusV3ConfigDto, not the timetable one.
    /// </summary>
    private CampusBusConfig MapCampusBusConfig(Backend.BackendApiClient.Generated.Models.CampusBusV3ConfigDto? configFromBackend)
    {
        var campusBusMapper = new CampusBusMapper(_clock);
        return campusBusMapper.Map(configFromBackend);
    }
}
