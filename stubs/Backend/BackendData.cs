// Part of the backend stand-in (see Program.cs): the shape of its seed file data.json.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Prirobex.Stubs.Backend;

internal class BackendData
{
    public AdfsClient Adfs { get; set; } = new();
    public List<StudentData> Students { get; set; } = new();
    public RoomBookingData RoomBooking { get; set; } = new();
    public List<RoomData> Rooms { get; set; } = new();
    public List<OtherRoomBookingData> OtherRoomBookings { get; set; } = new();
    public List<LocalityData> Localities { get; set; } = new();
    public List<ExamData> Exams { get; set; } = new();
    public ScheduleData Schedule { get; set; } = new();
    public CampusBusData CampusBus { get; set; } = new();

    /// <summary>
    /// Reads the given file, or the data.json shipped inside this assembly.
    /// </summary>
    public static BackendData Load(string? path)
    {
        using var stream = path != null ? File.OpenRead(path) : typeof(BackendData).Assembly.GetManifestResourceStream("data.json")!;
        return JsonSerializer.Deserialize<BackendData>(stream, new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, Converters = { new TimeOfDayConverter() } })!;
    }
}

/// <summary>
/// Times of day are written "HH:mm" in the seed file.
/// </summary>
internal class TimeOfDayConverter : JsonConverter<TimeSpan>
{
    public override TimeSpan Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => TimeSpan.Parse(reader.GetString()!, CultureInfo.InvariantCulture);

    public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options) => writer.WriteStringValue(value.ToString(@"hh\:mm", CultureInfo.InvariantCulture));
}

internal class AdfsClient
{
    public string ClientId { get; set; } = "";
    public string Resource { get; set; } = "";
}

internal class StudentData
{
    public string Lin { get; set; } = "";
    public string LiUid { get; set; } = "";
    public string GivenName { get; set; } = "";
    public string FamilyName { get; set; } = "";
    public string Email { get; set; } = "";
    public string Pnr { get; set; } = "";
    public bool CanOverride { get; set; }
    public List<string> RegisteredCourses { get; set; } = new();
    /// <summary>Registered courses whose exams the student may not sit yet (e.g. compulsory labs not passed).</summary>
    public List<string> MissingPrerequisites { get; set; } = new();
    public Dictionary<string, string> CourseEventStatus { get; set; } = new();
    public List<string> ProgramGroups { get; set; } = new();
    public List<CriterionData> SavedCriteria { get; set; } = new();
    public List<int> ExamBookings { get; set; } = new();
    public List<SpecialNeedTerminData> SpecialNeedTermins { get; set; } = new();
}

internal class CriterionData
{
    public bool IsGroupFirst { get; set; }
    public List<string> CourseEvents { get; set; } = new();
    public List<string> StudentGroups { get; set; } = new();
}

internal class SpecialNeedTerminData
{
    public string Label { get; set; } = "";
    public int StartDay { get; set; }
    public int EndDay { get; set; }
    public List<SpecialNeedData> SpecialNeeds { get; set; } = new();
}

internal class SpecialNeedData
{
    public int SpecialNeedId { get; set; }
    public int SpecialNeedStudentId { get; set; }
    public int? MasterSpecialNeedId { get; set; }
    public string Label { get; set; } = "";
    public string SvText { get; set; } = "";
    public string EnText { get; set; } = "";
    public string? ExtraText { get; set; }
    public int ExtendedTimeMinutes { get; set; }
    public List<string> Localities { get; set; } = new();
    public int OrderNr { get; set; }
}

internal class RoomBookingData
{
    public List<CampusData> Campuses { get; set; } = new();
    public List<BuildingData> Buildings { get; set; } = new();
    public int BookingNotBeforeHourOfDay { get; set; }
    public int BookingNotAfterHourOfDay { get; set; }
    public int BookingStartMinute { get; set; }
    public int MaxNumberOfBookingsPerDay { get; set; }
    public double MaxNumberOfBookedHoursPerDay { get; set; }
    public int NumberOfForwardBookingDays { get; set; }
    public int NewTimeSlotsReleasedTimeHour { get; set; }
    public int NewTimeSlotsReleasedTimeMinute { get; set; }
}

internal class CampusData
{
    public string Code { get; set; } = "";
    public string Title { get; set; } = "";
    public int Order { get; set; }
}

internal class BuildingData
{
    public string Title { get; set; } = "";
    public string CampusCode { get; set; } = "";
}

internal class RoomData
{
    public string ExtId { get; set; } = "";
    public string Name { get; set; } = "";
    public string Campus { get; set; } = "";
    public string Building { get; set; } = "";
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string? Size { get; set; }
    public string? Comment { get; set; }
    public TimeSpan Opens { get; set; }
    public TimeSpan Closes { get; set; }
    public bool OpenWeekends { get; set; }
}

internal class OtherRoomBookingData
{
    public string RoomExtId { get; set; } = "";
    public int Day { get; set; }
    public TimeSpan Start { get; set; }
    public TimeSpan End { get; set; }
}

internal class LocalityData
{
    public string Code { get; set; } = "";
    public string NameSv { get; set; } = "";
    public string NameEn { get; set; } = "";
}

internal class ExamData
{
    public int EventId { get; set; }
    public string CourseCode { get; set; } = "";
    public string TestCode { get; set; } = "";
    public string CourseNameSv { get; set; } = "";
    public string CourseNameEn { get; set; } = "";
    public string TestNameSv { get; set; } = "";
    public string TestNameEn { get; set; } = "";
    public double CourseCredits { get; set; }
    public double TestCredits { get; set; }
    public string Faculty { get; set; } = "";
    public string Department { get; set; } = "";
    public string Locality { get; set; } = "";
    public int Day { get; set; }
    public int TimeFrom { get; set; }
    public int TimeTo { get; set; }
    public int RegistrationStartDay { get; set; }
    public int RegistrationEndDay { get; set; }
    public int MaxNumber { get; set; }
    public int OtherBookings { get; set; }
    public List<string> Rooms { get; set; } = new();
    public List<int> RelatedExamIds { get; set; } = new();
    public int IsFinal { get; set; }
    public bool IsCancelled { get; set; }
    public bool IsDigital { get; set; }
    public int Computers { get; set; }
    public int OtherComputerRequests { get; set; }
    public string? StudentInfo { get; set; }
}

internal class ScheduleData
{
    public List<CourseEventData> CourseEvents { get; set; } = new();
    public List<StudentGroupData> StudentGroups { get; set; } = new();
    public List<EventData> Events { get; set; } = new();
}

internal class CourseEventData
{
    public string ExtID { get; set; } = "";
    public string CourseCode { get; set; } = "";
    public string CourseNameSv { get; set; } = "";
    public string CourseNameEn { get; set; } = "";
    public string Campus { get; set; } = "";
    public string Pace { get; set; } = "";
    public string Semester { get; set; } = "";
    public string StartWeek { get; set; } = "";
    public string EndWeek { get; set; } = "";
    public string Form { get; set; } = "";
    public string CourseTime { get; set; } = "";
    public string Turn { get; set; } = "";
}

internal class StudentGroupData
{
    public int GroupId { get; set; }
    public int? ParentGroupId { get; set; }
    public string ExtId { get; set; } = "";
    public string GroupCode { get; set; } = "";
    public string GroupNameSv { get; set; } = "";
    public string GroupNameEn { get; set; } = "";
    public List<string> CourseEvents { get; set; } = new();
}

internal class EventData
{
    public string CourseEvent { get; set; } = "";
    public List<string> Groups { get; set; } = new();
    public string ActivitySv { get; set; } = "";
    public string ActivityEn { get; set; } = "";
    public string Room { get; set; } = "";
    public List<string> OtherRooms { get; set; } = new();
    public string Teacher { get; set; } = "";
    public List<int> Days { get; set; } = new();
    public TimeSpan Start { get; set; }
    public TimeSpan End { get; set; }
    public string? VideoConfUrl { get; set; }
    public string? VideoConfPassword { get; set; }
}

internal class CampusBusData
{
    public string ReadMoreSv { get; set; } = "";
    public string ReadMoreEn { get; set; } = "";
    public List<BusCampusData> Campuses { get; set; } = new();
    public List<BusStopData> BusStops { get; set; } = new();
    public List<BusRouteData> Routes { get; set; } = new();
    public List<string> LegendSv { get; set; } = new();
    public List<string> LegendEn { get; set; } = new();
}

internal class BusCampusData
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Zoom { get; set; }
}

internal class BusStopData
{
    public int BusStopId { get; set; }
    public string BusStopName { get; set; } = "";
    public string BusStopLocalityName { get; set; } = "";
    public string BusStopCampus { get; set; } = "";
    public int BusStopCampusId { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public bool IsVallaStart { get; set; }
    public bool IsUsStart { get; set; }
    public bool IsNorrkopingStart { get; set; }
    public bool IsNorrkopingHospitalStart { get; set; }
}

internal class BusRouteData
{
    public string Title { get; set; } = "";
    public List<BusRouteStopData> Stops { get; set; } = new();
    public List<TimeSpan> Departures { get; set; } = new();
}

internal class BusRouteStopData
{
    public string Name { get; set; } = "";
    public int Minutes { get; set; }
    public bool OnlyDisembarking { get; set; }
}
